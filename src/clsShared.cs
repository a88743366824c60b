/*
 * Holds what the forms share: the connected device (null while none is connected), the short date
 * pattern of the applied culture, and the password of the utility access. GetProfileFromId looks a
 * profile up among the connected device's profiles and never returns null: a profile that is not
 * found comes back with ProfileType UNKNOWN.
 */
namespace DataLink_
{
    internal static class clsShared
    {
        public static clsDevice? Device { get; set; }

        public static string DateShortFormat { get; set; } = string.Empty;

        public const string UtilityPassword = "DataLink+Dev";

        public static clsDevice.t_Profile GetProfileFromId(int id)
        {
            foreach (clsDevice.t_Profile profile in Device?.Profiles ?? new List<clsDevice.t_Profile>())
            {
                if (profile.Id == id)
                    return profile;
            }
            return new clsDevice.t_Profile { Id = id, ProfileType = clsDevice.enm_ProfileType.UNKNOWN };
        }
    }
}
