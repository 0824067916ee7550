/*
 * Two enums and a command that holds one member of each, exposing each member's name in lower case
 * through type and value.
 */
namespace BrowserController.Commands
{
    public enum ContentSettingsValue
    {
        allow,
        block,
        ask
    }

    public enum ContentSettingsType
    {
        AutoVerify,
        Images,
        Location,
        Popups,
        Camera,
        Microphone,
        Notifications
    }

    public class SetContentSettingsCommand : Command
    {
        public ContentSettingsType SettingType
        {
            get; set;
        }

        public ContentSettingsValue SettingValue
        {
            get; set;
        }

        /// <summary>
        /// Interpolating an enum gives its member name, so Popups becomes "popups" and AutoVerify
        /// becomes "autoverify", while an undefined numeric value gives its digits.
        /// </summary>
        public string type => $"{SettingType}".ToLower();
        public string value=> $"{SettingValue}".ToLower();


    }
}
