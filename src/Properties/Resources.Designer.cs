namespace keys2xinput_gui.Properties
{
    /// <summary>
    /// The images of Properties/Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("keys2xinput_gui.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static System.Drawing.Bitmap discord_new_logo_48px
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("discord_new_logo_48px", resourceCulture); }
        }

        internal static System.Drawing.Bitmap down
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("down", resourceCulture); }
        }

        internal static System.Drawing.Bitmap dpad2_100x100
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("dpad2_100x100", resourceCulture); }
        }

        internal static System.Drawing.Bitmap icons8_download_dmode_32
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("icons8_download_dmode_32", resourceCulture); }
        }

        internal static System.Drawing.Bitmap icons8_download_lmode_32
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("icons8_download_lmode_32", resourceCulture); }
        }

        internal static System.Drawing.Bitmap icons8_first_quarter_Dmode_32
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("icons8_first_quarter_Dmode_32", resourceCulture); }
        }

        internal static System.Drawing.Bitmap icons8_first_quarter_Lmode_32
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("icons8_first_quarter_Lmode_32", resourceCulture); }
        }

        internal static System.Drawing.Bitmap icons8_info_Dmode_32
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("icons8_info_Dmode_32", resourceCulture); }
        }

        internal static System.Drawing.Bitmap icons8_info_Lmode_32
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("icons8_info_Lmode_32", resourceCulture); }
        }

        internal static System.Drawing.Bitmap icons8_multiply_Dmode_32
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("icons8_multiply_Dmode_32", resourceCulture); }
        }

        internal static System.Drawing.Bitmap icons8_multiply_Lmode_32
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("icons8_multiply_Lmode_32", resourceCulture); }
        }

        internal static System.Drawing.Bitmap icons8_radioOFF_dmode_16
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("icons8_radioOFF_dmode_16", resourceCulture); }
        }

        internal static System.Drawing.Bitmap icons8_radioOFF_lmode_16
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("icons8_radioOFF_lmode_16", resourceCulture); }
        }

        internal static System.Drawing.Bitmap icons8_radioON_dmode_16
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("icons8_radioON_dmode_16", resourceCulture); }
        }

        internal static System.Drawing.Bitmap icons8_radioON_lmode_16
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("icons8_radioON_lmode_16", resourceCulture); }
        }

        internal static System.Drawing.Bitmap icons8_settings_Dmode_32
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("icons8_settings_Dmode_32", resourceCulture); }
        }

        internal static System.Drawing.Bitmap icons8_settings_Lmode_32
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("icons8_settings_Lmode_32", resourceCulture); }
        }

        internal static System.Drawing.Bitmap icons8_shutdown_Dmode_32
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("icons8_shutdown_Dmode_32", resourceCulture); }
        }

        internal static System.Drawing.Bitmap icons8_shutdown_Lmode_32
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("icons8_shutdown_Lmode_32", resourceCulture); }
        }

        internal static System.Drawing.Bitmap icons8_subtract_Dmode_32
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("icons8_subtract_Dmode_32", resourceCulture); }
        }

        internal static System.Drawing.Bitmap icons8_subtract_Lmode_32
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("icons8_subtract_Lmode_32", resourceCulture); }
        }

        internal static System.Drawing.Bitmap icons8_user_folder_Dmode_32
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("icons8_user_folder_Dmode_32", resourceCulture); }
        }

        internal static System.Drawing.Bitmap icons8_user_folder_Lmode_32
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("icons8_user_folder_Lmode_32", resourceCulture); }
        }

        internal static System.Drawing.Bitmap information_icon
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("information_icon", resourceCulture); }
        }

        internal static System.Drawing.Bitmap left
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("left", resourceCulture); }
        }

        internal static System.Drawing.Bitmap model
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("model", resourceCulture); }
        }

        internal static System.Drawing.Bitmap right
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("right", resourceCulture); }
        }

        internal static System.Drawing.Bitmap twitter_48px
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("twitter_48px", resourceCulture); }
        }

        internal static System.Drawing.Bitmap up
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("up", resourceCulture); }
        }

        internal static System.Drawing.Bitmap v2f_40x34
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("v2f_40x34", resourceCulture); }
        }

        internal static System.Drawing.Bitmap vigem
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("vigem", resourceCulture); }
        }

        internal static System.Drawing.Bitmap youtube
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("youtube", resourceCulture); }
        }
    }
}
