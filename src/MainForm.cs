using IniParser;
using IniParser.Model;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using keys2xinput_gui.Properties;

namespace keys2xinput_gui
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Web pages opened from the UI; only linkFAQ is used in this class, by the status bar
        /// link.
        /// </summary>
        public const string linkHomepage       = "https://www.keys2xinput.example/?utm_source=application&utm_medium=home";
        public const string linkDonation       = "https://www.keys2xinput.example/supportus/?utm_source=application&utm_medium=supportus";
        public const string linkFAQ            = "https://www.keys2xinput.example/faq/?utm_source=application&utm_medium=faq";
        public const string linkProfiles       = "https://www.keys2xinput.example/profiles/?utm_source=application&utm_medium=profiles";
        public const string linkTwitter        = "https://social.keys2xinput.example/twitter";
        public const string linkDiscord        = "https://social.keys2xinput.example/discord";
        public const string linkYouTube        = "https://social.keys2xinput.example/youtube";
        public const string link_powered_by_Vigem = "https://github.com/ViGEm/ViGEmBus/releases";

        //## Core
        public K2XLanguage K2XLang;/*Respect values for EN language*/
        /// <summary>
        /// Mirrors the core's enabled flag: set from the core on startup and from the wParam of
        /// each status message in WndProc.
        /// </summary>
        public bool core_remap_enabled = false;
        /// <summary>
        /// Read from the registry in MainForm_Load2 and passed to every core restart so the core is
        /// relaunched with the same elevation setting.
        /// </summary>
        public bool core_as_admin = false;

        /// <summary>
        /// Filled by K2XLangSupport.GetLanguage in the constructor; OnLanguageChanged passes a
        /// throwaway list instead, so this list is never refreshed afterwards.
        /// </summary>
        public List<string> K2XLangSupported = new List<string>();

        /// <summary>
        /// Window handle of the running core, or IntPtr.Zero when none was found; every core
        /// message and restart goes through it, and restarts replace it with the handle they
        /// return.
        /// </summary>
        public IntPtr core_hWnd = IntPtr.Zero;
        /// <summary>
        /// 0xFFFF is the "no core" code: OnCoreStatusChanged_GUI forces it whenever core_hWnd is
        /// zero and gives it its own text and coral colour.
        /// </summary>
        public int core_status = 0xFFFF;
        /// <summary>
        /// Full path of the active profile file; it is both read and written back, and its file
        /// name without extension is shown as the profile name in the title.
        /// </summary>
        public string core_config = "";
        //## Core END

        //## AutoUpdate ##
        public bool auto_update = true;
        /// <summary>
        /// The updater calls back into this form through MForm, which is only set in
        /// MainForm_Load2, so no update work may start before that.
        /// </summary>
        public K2XUpdate update = new K2XUpdate();
        //## AutoUpdate END ##

        UCBase uc_selected = null;
        // The title logo, loaded once for the window's lifetime so painting does not load it again.
        readonly Bitmap logo = Resources.v2f_40x34;
        /// <summary>
        /// Stay null until SetFontMode runs; OnPaint skips all drawing while either one is null.
        /// </summary>
        Font TitleFont;
        Font ProfileFont;
        /// <summary>
        /// Profile name drawn in the title bar, taken from core_config's file name in
        /// OnProfileLoaded.
        /// </summary>
        public string ProfileText = "";
        /// <summary>
        /// Which way the title animation moves: true slides the profile line in, false slides the
        /// window title back.
        /// </summary>
        bool bShowProfileInTitle = false;
        /// <summary>
        /// Vertical offset of the title text, from 0 (title showing) to bt_close.Height (profile
        /// line showing); only timer_profile_title_anim_Tick changes it.
        /// </summary>
        int animationProfileOffset = 0;

        private ToolTip info_tooltip = new ToolTip();

        //## App Settings
        private IniData loaded_profile;
        /// <summary>
        /// Working copy that tabs read from and merge into; it reaches the file only in
        /// SettingsApplyChange or when OnProfileLoaded rewrites gui_type.
        /// </summary>
        private IniData settings_profile;

        /// <summary>
        /// Set when a tab reports merged changes and cleared only after an apply or a cancel, so it
        /// stays true across tab switches until then.
        /// </summary>
        public bool bHasSettingsChanges = false;
        /// <summary>
        /// Accumulates NeedRestart across tab switches; when true, applying restarts the core
        /// instead of only telling it to reload its config.
        /// </summary>
        private bool bNeedSettingsRestart = false;

        /// <summary>
        /// Base palettes, indexed by colour mode (index 0 holds the 240-grey background, index 1
        /// the 20-grey one); OnBrightnessChanged always derives the cm_ arrays from these, so
        /// brightness steps never compound.
        /// </summary>
        private static Color[] st_cm_background                  = { Color.FromArgb(240, 240, 240), Color.FromArgb(20, 20, 20) };
        private static Color[] st_cm_foreground                  = { Color.FromArgb(20, 20, 20),    Color.FromArgb(240, 240, 240)    };
        private static Color[] st_cm_foreground_non_selected     = { Color.Gray, Color.Gray };
        private static Color[] st_cm_bind_buttons_background     = { Color.FromArgb(86, 84, 97), Color.FromArgb(166, 164, 177) };
        private static Color[] st_cm_bind_buttons_hover          = { Color.FromArgb(59, 57, 69), Color.FromArgb(119, 117, 129) };

        /// <summary>
        /// Index into every two-entry colour array, so it must stay 0 or 1; 1 - colorMode selects
        /// the other mode's entry.
        /// </summary>
        public int colorMode = 0;
        /// <summary>
        /// Live palettes read by painting and by K2XColor; OnBrightnessChanged overwrites both
        /// entries of each array on every wheel step.
        /// </summary>
        public Color[] cm_background = { Color.FromArgb(240, 240, 240), Color.FromArgb(20, 20, 20) };
        public Color[] cm_foreground = { Color.FromArgb(20, 20, 20), Color.FromArgb(240, 240, 240) };
        public Color[] cm_foreground_non_selected = { Color.Gray, Color.Gray };
        public Color[] cm_bind_buttons_background = { Color.FromArgb(86, 84, 97), Color.FromArgb(166, 164, 177) };
        public Color[] cm_bind_buttons_hover      = { Color.FromArgb(59, 57, 69), Color.FromArgb(119, 117, 129) };

        /// <summary>
        /// Brightness in percent; OnBrightnessChanged keeps it in 65..100 for light mode and
        /// 100..135 for dark mode, and a mode toggle resets it to 100.
        /// </summary>
        private float color_mode_brightness = 100;
        private const float color_mode_light_brightness_min = 100 - (100 - 65);
        private const float color_mode_light_brightness_max = 100;
        private const float color_mode_dark_brightness_min = 100;
        private const float color_mode_dark_brightness_max = 100 + (100 - 65);

        public const float DEFAULT_FONT_SIZE_APP = 8.25f;
        private const float DEFAULT_FONT_SIZE_TITLE = 16.50f;
        private const float DEFAULT_FONT_SIZE_PROFILE = 14.50f;
        private const float DEFAULT_FONT_SIZE_MENU_BUTTONS = 11.25f;
        private const float DEFAULT_FONT_SIZE_STATUS = 8.25f;
        private const float DEFAULT_FONT_SIZE_UPDATE_NOW_BUTTON = 18.25f;
        private const float DEFAULT_FONT_SIZE_UPDATE_INFO = 14.75f;
        private const float DEFAULT_FONT_SIZE_UPDATE_LOG = 8.75f;
        /// <summary>
        /// Ctrl+wheel moves customFontSize by 0.25 pt per notch, clamped to 5.00..10.25 pt; every
        /// other font is its default size plus the difference from DEFAULT_FONT_SIZE_APP.
        /// </summary>
        private const float customStepSize = 0.25f;
        private const float minCustomFontSize = 5.00f;
        private const float maxCustomFontSize = 10.25f;
        public float customFontSize = DEFAULT_FONT_SIZE_APP;
        //## App Settings END

        private bool bIsFirstGUITypeUpgrade_2_2_0 = false;

        /// <summary>
        /// Builds the window before any profile or core work: language, rounded region, icon lists,
        /// tooltip settings and the hidden update strip.
        /// </summary>
        public MainForm()
        {
            // Must run first: every control and image list used below is created here.
            InitializeComponent();
            //## AllowDrop to the Form ##
            this.AllowDrop = true;
            //## AllowDrop END ##

            //## Language
            {
                // "en" is the fallback when the registry holds no language; GetLanguage also fills
                // K2XLangSupported.
                string language = "en";
                K2XRegistry.GetLanguage(ref language);
                K2XLang = K2XLangSupport.GetLanguage(language, ref K2XLangSupported);
            }
            //## Language END
            //## Rounded corners to main windows and img to resources ##
            {
                // The region is built from the size at construction (640 x 430 client area), with
                // a 24 px corner ellipse; the GDI handle is released once Region.FromHrgn has
                // built the Region from it.
                IntPtr hRgn = WinAPI.CreateRoundRectRgn(0, 0, Width, Height, 24, 24);
                Region = Region.FromHrgn(hRgn);
                WinAPI.DeleteObject(hRgn);
            }
            // Add order sets the image indices: 0 close, 1 minimize, 2 settings, 3 info, 4 colour
            // mode, 5 profiles, 6 multiply; both lists must keep the same order so a hover swap
            // shows the matching icon.
            image_list_lmode.Images.Add(Resources.icons8_shutdown_Lmode_32);
            image_list_lmode.Images.Add(Resources.icons8_subtract_Lmode_32);
            image_list_lmode.Images.Add(Resources.icons8_settings_Lmode_32);
            image_list_lmode.Images.Add(Resources.icons8_info_Lmode_32);
            image_list_lmode.Images.Add(Resources.icons8_first_quarter_Lmode_32);
            image_list_lmode.Images.Add(Resources.icons8_user_folder_Lmode_32);
            image_list_lmode.Images.Add(Resources.icons8_multiply_Lmode_32);

            image_list_dmode.Images.Add(Resources.icons8_shutdown_Dmode_32);
            image_list_dmode.Images.Add(Resources.icons8_subtract_Dmode_32);
            image_list_dmode.Images.Add(Resources.icons8_settings_Dmode_32);
            image_list_dmode.Images.Add(Resources.icons8_info_Dmode_32);
            image_list_dmode.Images.Add(Resources.icons8_first_quarter_Dmode_32);
            image_list_dmode.Images.Add(Resources.icons8_user_folder_Dmode_32);
            image_list_dmode.Images.Add(Resources.icons8_multiply_Dmode_32);

            // These indices must match the Add order above; the swap between the two lists keeps
            // the index and changes only the list.
            bt_close.ImageIndex = 0;
            bt_minimize.ImageIndex = 1;
            bt_appli_config.ImageIndex = 2;
            bt_info.ImageIndex = 3;
            bt_color_mode.ImageIndex = 4;
            bt_profiles.ImageIndex = 5;
            //## Rounded corners to main windows and img to resources END

            //## Fast tooltip
            //## Original Source https://stackoverflow.com/a/30124821
            info_tooltip.ReshowDelay = 200;
            // Balloon tooltips with a 200 ms reshow delay; SetLanguageMode sets the tooltip texts.
            info_tooltip.IsBalloon = true;
            //##

            //## AutoUpdate vars
            pn_update.Visible = false;
            // The update strip covers the title area exactly: full width and
            // pn_container.Location.Y (70 px) tall, starting hidden.
            pn_update.Location = new Point(0, 0);
            pn_update.Size = new Size(Width, pn_container.Location.Y);
            pb_download.Visible = false;
            lb_progressbar.Visible = false;
            bt_install.Visible = false;
            // Cancel is the only update control visible by default; OnNewVersionAvailable decides
            // the rest.
            bt_ignore_update.Visible = true;
            lb_update_info.Visible = false;
            //## AutoUpdate vars END

            //## GUI windows class name for future hide from others apps
            StringBuilder WindowClass_GUI = new StringBuilder(256);
            // Reading Handle creates the window early; its class name, read into a 256-character
            // buffer, is stored in the registry for other processes.
            WinAPI.GetClassName(Handle, WindowClass_GUI, WindowClass_GUI.Capacity);
            K2XRegistry.SetGuiClassName(WindowClass_GUI.ToString());
            //## GUI windows class name for future hide from others apps END
        }

        /// <summary>
        /// Raises Load through base.OnLoad (MainForm_Load is empty) and then runs the real start-up
        /// in MainForm_Load2.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            MainForm_Load2();
        }


        private void MainForm_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Start-up order matters: registry values and the core handle are read first, then a
        /// profile is loaded or regenerated, then styling and tabs are applied, and only after that
        /// is the core started or queried.
        /// </summary>
        private void MainForm_Load2()
        {
            //## Start Core
            core_as_admin = K2XRegistry.GetRunAsAdminValue();
            // When this returns true the form closes at once and no profile, core or update work
            // runs.
            if (K2XCommon.CheckForAdminPrivileges(core_as_admin, true))
            {
                Close();
                return;
            }

            //## Start Core END

            //## Registry Setup
            K2XCoreClient.CheckForV1Running(this);
            // Can set bIsFirstGUITypeUpgrade_2_2_0, which forces a profile dump below and an
            // information box once the window is shown.
            K2XRegistry.Setup(ref core_config, ref bIsFirstGUITypeUpgrade_2_2_0);
            //## Registry Setup END

            //## AutoUpdate
            update.MForm = this;
            // Loads the updater's registry values and the auto_update flag in one call; they are
            // used later by StartUpdateCheck in the one-shot timer.
            K2XRegistry.GetUpdateVars(ref update.registry_UUID,
                                      ref auto_update,
                                      ref update.registry_lastUpdateCheck,
                                      ref update.registry_updateInterval,
                                      ref update.registry_uinst_version);
            //## AutoUpdate END

            //## GUI Colors ##
            colorMode = K2XRegistry.GetColorMode();
            //## GUI Colors END ##

            //## Try 2 manage Core ##
            core_hWnd = K2XCoreClient.GetCoreWindowHandle();
            //## Try 2 manage Core END ##

            //## App Settings ##
            if (bIsFirstGUITypeUpgrade_2_2_0)
            {
                // On that upgrade path the current profile is replaced by whatever DumpAllProfiles
                // returns, and the registry is pointed at it.
                core_config = K2XFolder.DumpAllProfiles();
                K2XRegistry.SetCurrentConfigLocation(core_config);
            }

            // Stays false for a missing file and for any read or parse failure, which both fall
            // into the regeneration branch below.
            bool loaded = false;

            try
            {
                if (File.Exists(core_config))
                {
                    FileIniDataParser fileIniData = new FileIniDataParser();
                    loaded_profile = fileIniData.ReadFile(core_config, Encoding.ASCII);
                    // settings_profile starts as a clone so that editing never touches
                    // loaded_profile until an apply.
                    settings_profile = (IniData)loaded_profile.Clone();
                    loaded = true;
                }
            }
            catch (Exception) { /*Ignore, know case*/}

            // Invalid profile
            if (!loaded)
            {
                try
                {
                    // Fallback: regenerate the profiles, point the registry at the result and read
                    // it; if this fails too, an error box is shown and start-up stops here, before
                    // fonts are set, so OnPaint draws nothing.
                    core_config = K2XFolder.DumpAllProfiles();
                    K2XRegistry.SetCurrentConfigLocation(core_config);
                    FileIniDataParser fileIniData = new FileIniDataParser();
                    loaded_profile = fileIniData.ReadFile(core_config, Encoding.ASCII);
                    settings_profile = (IniData)loaded_profile.Clone();
                }
                catch (Exception e01)
                {
                    MessageBox.Show(this, e01.Message, K2XLang.genericText.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            // END setup if no profile was available

            SetColorMode();
            // Order: colours, then fonts (which also create TitleFont and ProfileFont), then
            // texts, then OnProfileLoaded builds the first tab with those settings.
            SetFontMode();
            SetLanguageMode();
            OnProfileLoaded();

            // Try 2 manage Core END
            if (core_hWnd == IntPtr.Zero)
            {
                // With no core window found, the GUI tries to launch one; an error box is shown
                // only if that launch reports failure.
                if (!K2XCoreClient.StartCoreFromGUI(this))
                    MessageBox.Show(this, K2XLang.mainformText.lb_err_core, K2XLang.genericText.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                // With an existing core, its current status and enabled flag are queried directly
                // instead of waiting for a status message.
                core_status = K2XCoreClient.GetCoreStatus(core_hWnd);
                core_remap_enabled = K2XCoreClient.GetCoreEnabled(core_hWnd);
            }

            OnCoreStatusChanged_GUI();

            // Fires once after 800 ms, so the deferred work below runs after the window has
            // appeared.
            timer_oneshot_onshown.Enabled = true;
            //## App Settings END ##
        }

        /// <summary>
        /// Deferred start-up work, in order: upgrade notice, update check, then a profile passed on
        /// the command line.
        /// </summary>
        private void timer_oneshot_onshown_Tick(object sender, EventArgs e)
        {
            // Disabled first so that this handler runs only once.
            timer_oneshot_onshown.Enabled = false;

            if(bIsFirstGUITypeUpgrade_2_2_0)
            {
                MessageBox.Show(this, "We have changed your Profile to 'k2x'\n" +
                                      "Your previous selected Profile is still there, you can select it anytime.", "Keys2XInput Information",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            //## AutoUpdate
            if (auto_update)
                update.StartUpdateCheck();
            //## AutoUpdate END

            string[] args = Environment.GetCommandLineArgs();
            // args[0] is the program path, so only the first real argument is taken as a profile
            // file to import.
            if( args.Length > 1 )
            {
                LoadProfileFromFileAssociation(args[1]);
            }
        }

        //## Core
        private void OnProfileLoaded()
        {
            // uint.MaxValue marks a missing key, which takes the detection branch below.
            uint gui_type = IniHelpers.GetUInt32Ini(ref loaded_profile, "settings", "gui_type", uint.MaxValue);
            GUI_TYPE guiType;

            bool save = false;
            if(gui_type != uint.MaxValue)
            {
                // A stored type that does not fit the profile's content is replaced by the minimal
                // type and saved.
                if(!IniHelpers.IsIniGUITypeCorrect(ref loaded_profile))
                {
                    guiType = IniHelpers.GetIniGUITypeMinimal(ref loaded_profile);
                    save = true;
                }
                else
                {
                    // Values at or past GUI_TYPE_OUTOF_INDEX fall back to CONFIG_EXPERT.
                    guiType = gui_type < (uint)GUI_TYPE.GUI_TYPE_OUTOF_INDEX ? (GUI_TYPE)gui_type : GUI_TYPE.CONFIG_EXPERT;
                }
            }
            else
            {
                // Without a stored type the type is detected and can be raised in two steps:
                // expert to FORTNITE_ADVANCED, and then FORTNITE_ADVANCED to FORTNITE_BASIC; each
                // step also writes the two priority settings.
                guiType = IniHelpers.GetIniGUITypeMinimal(ref loaded_profile);
                if (guiType == GUI_TYPE.CONFIG_EXPERT && IniHelpers.GetIniGUIType__is_fortnite_advanced(ref loaded_profile, allowLabelSetupOverride:true))
                {
                    IniHelpers.SetUInt32Ini(ref loaded_profile, "settings", "process_priority_class", 0x00000020, overrideValue: true);
                    IniHelpers.SetUInt32Ini(ref loaded_profile, "settings", "thread_priority", 0x00000000, overrideValue: true);
                    guiType = GUI_TYPE.FORTNITE_ADVANCED;
                }

                if (guiType == GUI_TYPE.FORTNITE_ADVANCED && IniHelpers.GetIniGUIType__is_fortnite_simple(ref loaded_profile, allowLabelSetupOverride: true))
                {
                    IniHelpers.SetUInt32Ini(ref loaded_profile, "settings", "process_priority_class", 0x00000020, overrideValue: true);
                    IniHelpers.SetUInt32Ini(ref loaded_profile, "settings", "thread_priority", 0x00000000, overrideValue: true);
                    guiType = GUI_TYPE.FORTNITE_BASIC;
                }

                // A detected type is always written so the next load takes the stored-value
                // branch.
                save = true;
            }

            if(save)
            {
                // The file is rewritten and settings_profile is re-cloned, discarding any edits
                // held in it; write errors are ignored, so the detected type still applies for
                // this session.
                IniHelpers.SetUInt32Ini(ref loaded_profile, "settings", "gui_type", (uint)guiType);
                settings_profile = (IniData)loaded_profile.Clone();
                try
                {
                    IniParser.FileIniDataParser parser = new IniParser.FileIniDataParser();
                    parser.WriteFile(core_config, settings_profile, Encoding.ASCII);
                }
                catch (Exception) { /*Ignore*/}
            }

            // While the profile manager is open it stays open; otherwise an expert profile opens
            // the Options tab and any other the Left Stick tab, with applyChanges false so the
            // outgoing tab's edits are not merged.
            if ( !(uc_selected != null && uc_selected is UCManageProfiles) )
            {
                Button bt;
                UCBase uc;
                if (guiType == GUI_TYPE.CONFIG_EXPERT)
                {
                    bt = bt_options;
                    uc = new UCConfigOptions();
                }
                else
                {
                    bt = bt_left_stick;
                    uc = new UCConfigStick();
                }
                SetUCSettingsTab(uc, ref bt, false);
            }
            // Positions and shows the menu buttons for the stored gui_type.
            SetGUIType();

            {
                try
                {
                    // For a core_config such as "game.k2x" this gives "game"; "None" is shown if
                    // the path cannot be parsed.
                    ProfileText = Path.GetFileNameWithoutExtension(core_config);
                }
                catch
                {
                    ProfileText = "None";
                    /*Ignore*/
                }
            }
            InvalidateTitle();

        }
        /// <summary>
        /// Repaints only the text area of the title strip: from just right of the logo (7 + logo
        /// width + 2) up to the colour mode button, bt_close.Height tall.
        /// </summary>
        public void InvalidateTitle()
        {
            // Invalidate current rectangle
            Rectangle rect = new Rectangle(7 + logo.Width + 2, 0, bt_color_mode.Location.X, bt_close.Height);
            rect.Width -= rect.X;
            Invalidate(rect);
        }
        // Fixes WS_CLIPCHILDREN issue from Microsoft
        protected override void OnPaint(PaintEventArgs e)
        {
            // Source: https://stackoverflow.com/a/9855579
            if (ProfileFont == null || TitleFont == null)
            {
                // Fonts are created by SetFontMode; until then nothing is painted, including the
                // base background.
                return;
            }

            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;

            base.OnPaint(e);

            int width = logo.Width;
            int height = logo.Height;

            // All title drawing is clipped to the strip left of the colour mode button,
            // bt_close.Height (34 px) tall, so the sliding text is hidden outside it.
            RectangleF rectangle = new RectangleF(0, 0, bt_color_mode.Location.X, bt_close.Height);
            e.Graphics.SetClip(rectangle);

            e.Graphics.DrawImage(logo, 7, 0, width, height);

            // Draw TitleFont
            rectangle.X = 7 + width + 2;
            rectangle.Width -= rectangle.X;

            // Setup proper animation
            RectangleF frect = rectangle;
            // The title line is drawn at animationProfileOffset and the profile line one strip
            // height above it: at offset 0 the title shows, at 34 the title has slid out below and
            // the profile line has taken its place.
            frect.Y = animationProfileOffset;

            // Setup alignment
            StringFormat format = new StringFormat
            {
                LineAlignment = StringAlignment.Center,
                Alignment = StringAlignment.Near
            };

            SolidBrush brush = new SolidBrush(cm_foreground[colorMode]);
            e.Graphics.DrawString(Text, TitleFont, brush, frect, format);
            brush.Dispose();

            // Setup profile name. aligned to right to allow text grow
            format = new StringFormat
            {
                LineAlignment = StringAlignment.Center,
                Alignment = StringAlignment.Near,
                FormatFlags = K2XLang.RTL ? StringFormatFlags.DirectionRightToLeft : 0
            };

            // The label is measured first so the profile name can start right after it in the
            // remaining width.
            SizeF txt_size = e.Graphics.MeasureString(K2XLang.mainformText.lb_profile+":", ProfileFont, (int) rectangle.Width, format);
            frect = rectangle;
            frect.Y = animationProfileOffset - bt_close.Height;
            frect.Width = txt_size.Width;
            brush = new SolidBrush(Color.Coral);
            format.Alignment = StringAlignment.Center;
            e.Graphics.DrawString(K2XLang.mainformText.lb_profile + ":", ProfileFont, brush, frect, format);
            brush.Dispose();

            // The name takes what is left of the strip, on one line, and is cut with an ellipsis
            // when too long.
            frect = rectangle;
            frect.X += txt_size.Width;
            frect.Width -= txt_size.Width;
            frect.Y = animationProfileOffset - bt_close.Height;
            format = new StringFormat
            {
                LineAlignment = StringAlignment.Center,
                Alignment = StringAlignment.Near,
                FormatFlags = StringFormatFlags.NoWrap,
                Trimming = StringTrimming.EllipsisCharacter
            };

            brush = new SolidBrush(cm_foreground[colorMode]);
            e.Graphics.DrawString(ProfileText, ProfileFont, brush, frect, format);
            brush.Dispose();


            e.Graphics.ResetClip();
        }
        /// <summary>
        /// Handles core notifications and profile paths from other processes, blocks maximizing,
        /// maps modified wheel input and turns the top strip into a drag area.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            // Core status message: wParam non-zero means remapping is on, lParam carries the
            // status code; returning 1 acknowledges it.
            if (m.Msg == K2XCoreClient.WM_USER) // core status notification
            {
                core_remap_enabled = m.WParam != IntPtr.Zero;
                core_status = (int)m.LParam;
                OnCoreStatusChanged_GUI();
                m.Result = new IntPtr(1);
                return;
            }

            if(m.Msg == K2XCommon.WM_COPYDATA)
            {
                // A WM_COPYDATA with wParam 1 carries a profile path; it goes through the same
                // import path as a dropped or command-line file.
                if(m.WParam == (IntPtr)1)
                {
                    string new_profile = K2XCommon.SendMessageMarshaled_GetCopyProfile(m.LParam);
                    LoadProfileFromFileAssociation(new_profile);
                    m.Result = new IntPtr(1);
                    return;
                }
            }
            // Source: https://stackoverflow.com/a/2450395
            // Intercept System Command
            if (m.Msg == K2XCommon.WM_SYSCOMMAND)
            {
                // The low four bits of the SC_ value are masked off before comparing, so every
                // maximize request is caught and swallowed.
                int command = m.WParam.ToInt32() & 0xfff0;
                if (command == 0xF030) // SC_MAXIMIZE
                {
                    m.Result = (IntPtr)0;
                    return;
                }
            }
            // The wheel and hit-test branches below run after default processing, so they can
            // change or override its result.
            base.WndProc(ref m);

            if(m.Msg == K2XCommon.WM_MOUSEWHEEL)
            {
                // The low word of wParam holds the key state flags and the high word the signed
                // wheel delta; the int shift keeps the sign.
                UInt32 btn = (UInt32)(((IntPtr.Size == 8) ? m.WParam.ToInt64() : m.WParam.ToInt32()) & 0xFFFF);
                int wheelDelta = (((IntPtr.Size == 8) ? (int)m.WParam.ToInt64() : m.WParam.ToInt32()) >> 16);

                if ((btn & (uint)K2XCommon.WM_MBUTTONS.MK_CONTROL) == (uint)K2XCommon.WM_MBUTTONS.MK_CONTROL)
                {
                    // Deltas come in steps of 120 per notch, so one notch gives 1 and a slow
                    // high-resolution move below 120 gives 0 and no change.
                    OnFontSizeChanged(wheelDelta / 120);
                    return;
                }
                if ((btn & (uint)K2XCommon.WM_MBUTTONS.MK_SHIFT) == (uint)K2XCommon.WM_MBUTTONS.MK_SHIFT)
                {
                    OnBrightnessChanged(wheelDelta / 120);
                    return;
                }
            }
            // Source: https://stackoverflow.com/a/9582045
            else if (m.Msg == K2XCommon.WM_NCHITTEST)
            {
                // Only client-area hits are changed: any point above pn_container (y below 70)
                // reports as caption, so dragging there moves the borderless window while the
                // buttons still get their own hits.
                if ((int)m.Result == K2XCommon.HTCLIENT)
                {
                    // Screen coordinates are packed as two signed 16-bit values; the short casts
                    // keep negative positions on monitors left of or above the primary one.
                    int lParam = (IntPtr.Size == 8) ? (int)(uint)m.LParam.ToInt64() : m.LParam.ToInt32();
                    int x = (short)lParam;
                    int y = (short)(lParam >> 16);
                    Rectangle rectangle = new Rectangle(0, 0, ClientRectangle.Width, pn_container.Location.Y);
                    if (rectangle.Contains(PointToClient(new Point(x, y))))
                        m.Result = (IntPtr)K2XCommon.HTCAPTION;
                }
            }
        }
        /// <summary>
        /// Example: 8.25 pt and two notches up gives 8.75; at 10.25 further notches change nothing.
        /// </summary>
        private void OnFontSizeChanged(int scrollSpeed)
        {
            customFontSize += customStepSize * scrollSpeed;
            if (customFontSize < minCustomFontSize)
                customFontSize = minCustomFontSize;
            else if (customFontSize > maxCustomFontSize)
                customFontSize = maxCustomFontSize;

            SetFontMode();

            try
            {
                // Index 0 is skipped and the loop treats every later open form as a DialogBase;
                // any exception ends the loop quietly and the remaining forms keep their old
                // settings.
                for (int i = 1; i < Application.OpenForms.Count; i++)
                    (Application.OpenForms[i] as DialogBase).SetFontMode();
            }
            catch (Exception) { /*Fast ignore*/ }

            // The active tab is updated last, after the window and the dialogs.
            uc_selected.SetFontMode();
        }
        /// <summary>
        /// Each wheel notch moves brightness by -5 within the range of the current mode, then
        /// derives both palette entries again from the base colours.
        /// </summary>
        private void OnBrightnessChanged(int scrollSpeed)
        {
            float incremental = scrollSpeed * (-5);
            color_mode_brightness += incremental;
            if(colorMode == CM.Light)
            {
                if (color_mode_brightness > color_mode_light_brightness_max)
                    color_mode_brightness = color_mode_light_brightness_max;
                else if (color_mode_brightness < color_mode_light_brightness_min)
                    color_mode_brightness = color_mode_light_brightness_min;
            }
            else
            {
                if (color_mode_brightness > color_mode_dark_brightness_max)
                    color_mode_brightness = color_mode_dark_brightness_max;
                else if (color_mode_brightness < color_mode_dark_brightness_min)
                    color_mode_brightness = color_mode_dark_brightness_min;
            }

            // The current mode's backgrounds are scaled by brightness/100 and its foreground by
            // the opposite factor (200 - brightness)/100; for the other entry the two factors
            // swap. Example: light mode at 80 scales backgrounds by 0.8 and text by 1.2.
            float brightness_tranform_main = color_mode_brightness / 100.0f;
            float brightness_tranform_opposite_mode = (100 + (100-color_mode_brightness)) / 100.0f;

            cm_background[colorMode] = SimpleColorTransforms.TransformBrightness(st_cm_background[colorMode], SimpleColorTransforms.ColorTransformMode.Clamped, brightness_tranform_main);
            cm_background[1 - colorMode] = SimpleColorTransforms.TransformBrightness(st_cm_background[1 - colorMode], SimpleColorTransforms.ColorTransformMode.Clamped, brightness_tranform_opposite_mode);


            cm_foreground[colorMode] = SimpleColorTransforms.TransformBrightness(st_cm_foreground[colorMode], SimpleColorTransforms.ColorTransformMode.Clamped, brightness_tranform_opposite_mode);
            cm_foreground[1 - colorMode] = SimpleColorTransforms.TransformBrightness(st_cm_foreground[1 - colorMode], SimpleColorTransforms.ColorTransformMode.Clamped, brightness_tranform_main);


            cm_foreground_non_selected[colorMode] = SimpleColorTransforms.TransformBrightness(st_cm_foreground_non_selected[colorMode], SimpleColorTransforms.ColorTransformMode.Clamped, brightness_tranform_main);
            cm_foreground_non_selected[1 - colorMode] = SimpleColorTransforms.TransformBrightness(st_cm_foreground_non_selected[1 - colorMode], SimpleColorTransforms.ColorTransformMode.Clamped, brightness_tranform_opposite_mode);


            cm_bind_buttons_background[colorMode] = SimpleColorTransforms.TransformBrightness(st_cm_bind_buttons_background[colorMode], SimpleColorTransforms.ColorTransformMode.Clamped, brightness_tranform_main);
            cm_bind_buttons_background[1 - colorMode] = SimpleColorTransforms.TransformBrightness(st_cm_bind_buttons_background[1 - colorMode], SimpleColorTransforms.ColorTransformMode.Clamped, brightness_tranform_opposite_mode);


            cm_bind_buttons_hover[colorMode] = SimpleColorTransforms.TransformBrightness(st_cm_bind_buttons_hover[colorMode], SimpleColorTransforms.ColorTransformMode.Clamped, brightness_tranform_main);
            cm_bind_buttons_hover[1 - colorMode] = SimpleColorTransforms.TransformBrightness(st_cm_bind_buttons_hover[1 - colorMode], SimpleColorTransforms.ColorTransformMode.Clamped, brightness_tranform_opposite_mode);


            // Rebuilds the window's colours and then passes the new palette to open dialogs and
            // the current tab, as OnFontSizeChanged does for fonts.
            SetColorMode();

            try
            {
                for (int i = 1; i < Application.OpenForms.Count; i++)
                    (Application.OpenForms[i] as DialogBase).SetColorMode();
            }
            catch (Exception) { /*Fast ignore*/ }

            uc_selected.SetColorMode();
        }
        /// <summary>
        /// Switches the UI language and refreshes the window, the open dialogs, the current tab and
        /// the status text.
        /// </summary>
        public void OnLanguageChanged(string ISO_639_1)
        {
            List<string> temp_list = new List<string>();
            K2XLang = K2XLangSupport.GetLanguage(ISO_639_1, ref temp_list);
            // The choice is stored only if the requested code was the one returned; a fallback
            // language is shown but not saved.
            if (K2XLang.ISO_639_1 == ISO_639_1)
            {
                K2XRegistry.SetLanguage(ISO_639_1);
            }
            SetLanguageMode();

            try
            {
                for (int i = 1; i < Application.OpenForms.Count; i++)
                    (Application.OpenForms[i] as DialogBase).SetLanguageMode();
            }
            catch(Exception) { /*Fast ignore*/ }

            uc_selected.SetLanguageMode();
            // The status line is rebuilt because its text comes from the language tables.
            OnCoreStatusChanged_GUI();
        }
        /// <summary>
        /// Builds the status bar text and colours from core_status and core_remap_enabled; call it
        /// after either one changes.
        /// </summary>
        public void OnCoreStatusChanged_GUI()
        {
            if (core_hWnd == IntPtr.Zero)
                core_status = 0xFFFF;

            // Default text "Status N: "; codes that have no case below keep only this prefix.
            string status_s = K2XLang.mainformText.lb_status + " " + core_status.ToString() + ": ";
            switch (core_status)
            {
                case 0:
                    status_s = K2XLang.mainformText.lb_status + ": " + K2XLang.genericText.Ok + ".";
                    break;
                case 1:
                    status_s += K2XLang.statusesText.status_1;
                    break;
                case 4:
                case 5:
                case 7:
                case 8:
                    status_s += K2XLang.statusesText.status_4_5_7_8;
                    break;
                case 3:
                    status_s += K2XLang.statusesText.status_3;
                    break;
                case 2:
                    status_s += K2XLang.statusesText.status_2;
                    break;
                case 6:
                    status_s += K2XLang.statusesText.status_6;
                    break;
                case 9:
                    status_s += K2XLang.statusesText.status_9;
                    break;
                case 0xFFFF:
                    status_s = K2XLang.mainformText.lb_status + " " + K2XLang.statusesText.status_FFFF;
                    break;
            }
            // The FAQ link is shown for every state except 0 (OK).
            bt_k2x_faq.Visible = core_status != 0;

            if (core_remap_enabled)
                lb_status.Text = status_s;
            else
                lb_status.Text = K2XLang.mainformText.lb_core_disabled + " " + status_s;

            // Grey for OK, coral for no core (0xFFFF), red with yellow text for any other code.
            if (core_status == 0)
            {
                pn_status.BackColor = Color.Gray;
                lb_status.ForeColor = Color.Black;
            }
            else if (core_status == 0xFFFF)
            {
                pn_status.BackColor = Color.Coral;
                lb_status.ForeColor = Color.Black;
            }
            else
            {
                pn_status.BackColor = Color.Red;
                lb_status.ForeColor = Color.Yellow;
            }

            pn_status.Invalidate(true);

        }
        /// <summary>
        /// Switches to another profile file: returns false, after an error box, if the file is
        /// missing or cannot be parsed; otherwise it becomes the active profile.
        /// </summary>
        public bool LoadNewProfile(string profilePath)
        {
            if (!File.Exists(profilePath))
            {
                string text = K2XLang.mainformText.lb_err_find_profile + ":\n" + profilePath;
                MessageBox.Show(this, text, K2XLang.genericText.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // Pending edits are dropped before reading; this needs a tab to be open, since it
            // reloads the current tab.
            SettingsCancelChange();

            try
            {
                IniParser.FileIniDataParser parser = new IniParser.FileIniDataParser();
                loaded_profile = parser.ReadFile(profilePath, Encoding.ASCII);
                settings_profile = (IniData)loaded_profile.Clone();
            }
            catch (Exception e)
            {
                // The parser's version suffix is removed from its message before the message is
                // shown.
                string message = e.Message.Replace(" - IniParser version: 2.5.2.0", "");
                MessageBox.Show(this, message, K2XLang.genericText.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // The path is stored and the registry updated only after a successful read, so a
            // failed load leaves the previous profile active.
            core_config = profilePath;
            K2XRegistry.SetCurrentConfigLocation(core_config);
            OnProfileLoaded();

            if ((core_hWnd != IntPtr.Zero))
            {
                // A running core is restarted with the new profile; without a core, only the GUI
                // switches.
                core_hWnd = K2XCoreClient.ReLoadProfileWithReloadingCore(core_hWnd, core_as_admin);
            }
            
            return true;
        }
        #region Set GUI Options

        /// <summary>
        /// Lays out the menu buttons for the stored gui_type: a missing key reads as 0, and
        /// out-of-range values use the expert layout.
        /// </summary>
        private void SetGUIType()
        {
            // X of the first menu button, just right of bt_profiles.
            const int ZERO_TO_FIXED = 46;
            uint gui_type = IniHelpers.GetUInt32Ini(ref loaded_profile, "settings", "gui_type", 0);
            GUI_TYPE guiType = gui_type < (uint)GUI_TYPE.GUI_TYPE_OUTOF_INDEX ? (GUI_TYPE)gui_type : GUI_TYPE.CONFIG_EXPERT;

            // With 108 px buttons the spacing is 109, so the slots sit at x 46, 155, 264, 373 and
            // 482.
            int spacing = bt_left_stick.Width + 1;
            int step0 = spacing + ZERO_TO_FIXED;
            int step1 = spacing * 2 + ZERO_TO_FIXED;
            int step2 = spacing * 3 + ZERO_TO_FIXED;
            int step3 = spacing * 4 + ZERO_TO_FIXED;

            bt_left_stick.Left = ZERO_TO_FIXED;
            bt_right_stick.Left = step0;
            switch (guiType)
            {
                case GUI_TYPE.FORTNITE_BASIC:
                    bt_left_stick.Visible = true;
                    bt_right_stick.Visible = false;
                    bt_dpad.Visible = false;
                    bt_buttons.Visible = false;
                    bt_options.Visible = true;
                    bt_expert.Visible = false;

                    bt_options.Left = step0;
                    break;
                case GUI_TYPE.FORTNITE_ADVANCED:
                    bt_left_stick.Visible = true;
                    bt_right_stick.Visible = false;
                    bt_dpad.Visible = true;
                    bt_buttons.Visible = true;
                    bt_options.Visible = true;
                    bt_expert.Visible = false;

                    bt_dpad.Left = step0;
                    bt_buttons.Left = step1;
                    bt_options.Left = step2;
                    break;
                case GUI_TYPE.GENERIC_USE:
                    bt_left_stick.Visible = true;
                    bt_right_stick.Visible = true;
                    bt_dpad.Visible = true;
                    bt_buttons.Visible = true;
                    bt_options.Visible = true;
                    bt_expert.Visible = false;

                    bt_dpad.Left = step1;
                    bt_buttons.Left = step2;
                    bt_options.Left = step3;
                    break;
                // Expert and any other type: only Options and Expert, in the first two slots.
                default:
                    bt_left_stick.Visible = false;
                    bt_right_stick.Visible = false;
                    bt_dpad.Visible = false;
                    bt_buttons.Visible = false;
                    bt_options.Visible = true;
                    bt_expert.Visible = true;

                    bt_options.Left = ZERO_TO_FIXED;
                    bt_expert.Left = step0;
                    break;
            }
        }

        /// <summary>
        /// Applies the current palette to the title buttons, the menu buttons and the update strip.
        /// </summary>
        private void SetColorMode()
        {
            K2XColor.SetColor_TitleMenuButton(this, ref bt_close);
            K2XColor.SetColor_TitleMenuButton(this, ref bt_minimize);
            K2XColor.SetColor_TitleMenuButton(this, ref bt_appli_config);
            K2XColor.SetColor_TitleMenuButton(this, ref bt_info);
            K2XColor.SetColor_TitleMenuButton(this, ref bt_color_mode);
            K2XColor.SetColor_TitleMenuButton(this, ref bt_profiles);
            bt_profiles.baseInflate = 1.75f;

            BackColor = cm_background[colorMode];

            K2XColor.SetColor_MainMenuButton(this, ref bt_left_stick);
            K2XColor.SetColor_MainMenuButton(this, ref bt_right_stick);
            K2XColor.SetColor_MainMenuButton(this, ref bt_dpad);
            K2XColor.SetColor_MainMenuButton(this, ref bt_buttons);
            K2XColor.SetColor_MainMenuButton(this, ref bt_options);
            K2XColor.SetColor_MainMenuButton(this, ref bt_expert);

            // The update strip uses the other mode's background so that it stands out, while its
            // buttons and log box keep the current mode's colours.
            pn_update.BackColor = cm_background[1 - colorMode];
            bt_install.backColor = cm_background[colorMode];
            bt_install.ForeColor = cm_foreground[colorMode];
            bt_ignore_update.backColor = cm_background[colorMode];
            bt_ignore_update.ForeColor = cm_foreground[colorMode];
            bt_log_update.backColor = cm_background[colorMode];
            bt_log_update.ForeColor = cm_foreground[colorMode];
            lb_progressbar.ForeColor = cm_foreground[1 - colorMode];
            lb_update_info.ForeColor = cm_foreground[1 - colorMode];
            tb_update_log.BackColor = cm_background[colorMode];
            tb_update_log.ForeColor = cm_foreground[colorMode];
            bt_k2x_faq.LinkColor = cm_foreground[colorMode];


        }

        /// <summary>
        /// Rebuilds every font from customFontSize: the form font directly, and each explicitly set
        /// font as its default size plus customFontSize - 8.25, so all keep their relative sizes.
        /// </summary>
        private void SetFontMode()
        {
            // https://stackoverflow.com/a/605374
            Font = new Font(Font.FontFamily, customFontSize, Font.Style, Font.Unit, 0);

            // Source: https://www.infragistics.com/community/blogs/b/infragistics_blog/posts/winforms-updating-with-high-dpi-monitors

            float offsetCustom = customFontSize - DEFAULT_FONT_SIZE_APP; // Font Factor, modified by padding

            // Example: customFontSize 9.25 gives offset 1, so the title is 17.50 pt and menu
            // buttons 12.25 pt.
            TitleFont = new Font("Century Gothic", DEFAULT_FONT_SIZE_TITLE + offsetCustom, Font.Style | FontStyle.Bold, Font.Unit, 0);
            ProfileFont = new Font(Font.FontFamily, DEFAULT_FONT_SIZE_PROFILE + offsetCustom, Font.Style, Font.Unit, 0);

            bt_left_stick.Font = new Font(bt_left_stick.Font.FontFamily, DEFAULT_FONT_SIZE_MENU_BUTTONS+offsetCustom, 
                bt_left_stick.Font.Style, bt_left_stick.Font.Unit, 0);
            bt_right_stick.Font = new Font(bt_right_stick.Font.FontFamily, DEFAULT_FONT_SIZE_MENU_BUTTONS + offsetCustom, 
                bt_right_stick.Font.Style, bt_right_stick.Font.Unit, 0);
            bt_dpad.Font = new Font(bt_dpad.Font.FontFamily, DEFAULT_FONT_SIZE_MENU_BUTTONS + offsetCustom, 
                bt_dpad.Font.Style, bt_dpad.Font.Unit, 0);
            bt_buttons.Font = new Font(bt_buttons.Font.FontFamily, DEFAULT_FONT_SIZE_MENU_BUTTONS + offsetCustom,
                bt_buttons.Font.Style, bt_buttons.Font.Unit, 0);
            bt_options.Font = new Font(bt_options.Font.FontFamily, DEFAULT_FONT_SIZE_MENU_BUTTONS + offsetCustom, 
                bt_options.Font.Style, bt_options.Font.Unit, 0);
            
            bt_expert.Font = new Font(bt_expert.Font.FontFamily, DEFAULT_FONT_SIZE_MENU_BUTTONS + offsetCustom, 
                bt_expert.Font.Style, bt_expert.Font.Unit, 0);

            lb_status.Font = new Font(lb_status.Font.FontFamily, DEFAULT_FONT_SIZE_STATUS + offsetCustom,
                lb_status.Font.Style, lb_status.Font.Unit, 0);

            bt_install.Font = new Font(bt_install.Font.FontFamily, DEFAULT_FONT_SIZE_UPDATE_NOW_BUTTON + offsetCustom,
                bt_install.Font.Style, bt_install.Font.Unit, 0);
            lb_update_info.Font = new Font(lb_update_info.Font.FontFamily, DEFAULT_FONT_SIZE_UPDATE_INFO + offsetCustom, 
                lb_update_info.Font.Style, lb_update_info.Font.Unit, 0);
            tb_update_log.Font = new Font(tb_update_log.Font.FontFamily, DEFAULT_FONT_SIZE_UPDATE_LOG + offsetCustom, 
                tb_update_log.Font.Style, tb_update_log.Font.Unit, 0);

        }
        /// <summary>
        /// Loads texts and reading direction from K2XLang into the window's own controls; the tabs
        /// and dialogs are updated by their callers.
        /// </summary>
        private void SetLanguageMode()
        {
            // Clearing first stops a language switch from leaving old tooltips behind; the
            // minimize button is the only one given a tooltip here.
            info_tooltip.RemoveAll();
            info_tooltip.SetToolTip(bt_minimize, K2XLang.mainformText.tooltip_minimize);

            bt_minimize.RightToLeft = K2XLang.RTL ? RightToLeft.Yes : RightToLeft.No;

            bt_left_stick.Text = K2XLang.mainformText.bt_left_stick;
            bt_left_stick.RightToLeft = K2XLang.RTL ? RightToLeft.Yes : RightToLeft.No;

            bt_right_stick.Text = K2XLang.mainformText.bt_right_stick;
            bt_right_stick.RightToLeft = K2XLang.RTL ? RightToLeft.Yes : RightToLeft.No;

            bt_dpad.Text = K2XLang.mainformText.bt_dpad_hat;
            bt_dpad.RightToLeft = K2XLang.RTL ? RightToLeft.Yes : RightToLeft.No;

            bt_buttons.Text = K2XLang.mainformText.bt_buttons;
            bt_buttons.RightToLeft = K2XLang.RTL ? RightToLeft.Yes : RightToLeft.No;

            bt_options.Text = K2XLang.mainformText.bt_options;
            bt_options.RightToLeft = K2XLang.RTL ? RightToLeft.Yes : RightToLeft.No;

            bt_expert.Text = K2XLang.mainformText.bt_expert;
            bt_expert.RightToLeft = K2XLang.RTL ? RightToLeft.Yes : RightToLeft.No;

            bt_install.Text = K2XLang.updateText.bt_install;
            bt_install.RightToLeft = K2XLang.RTL ? RightToLeft.Yes : RightToLeft.No;

            bt_ignore_update.Text = K2XLang.genericText.Cancel;
            bt_ignore_update.RightToLeft = K2XLang.RTL ? RightToLeft.Yes : RightToLeft.No;

            bt_log_update.Text = K2XLang.genericText.Details;
            bt_log_update.RightToLeft = K2XLang.RTL ? RightToLeft.Yes : RightToLeft.No;

            lb_status.RightToLeft = K2XLang.RTL ? RightToLeft.Yes : RightToLeft.No;
            lb_progressbar.RightToLeft = K2XLang.RTL ? RightToLeft.Yes : RightToLeft.No;
            lb_update_info.RightToLeft = K2XLang.RTL ? RightToLeft.Yes : RightToLeft.No;
        }

        #endregion
        #region UC selection
        /// <summary>
        /// Replaces the tab in pn_container with uc and marks bt as selected; with applyChanges
        /// true the outgoing tab's edits are merged into settings_profile first.
        /// </summary>
        private void SetUCSettingsTab(UCBase uc, ref Button bt, bool applyChanges = true)
        {
            // MergeChanges comes first in its || so it runs on every switch, even when changes
            // were already recorded.
            if(uc_selected != null & applyChanges)
            {
                bNeedSettingsRestart = bNeedSettingsRestart || uc_selected.NeedRestart();
                bHasSettingsChanges = uc_selected.MergeChanges(ref settings_profile) || bHasSettingsChanges;
            }

            // The selected button is disabled so it cannot be clicked again and shows the full
            // foreground colour; the others are enabled and shown in the grey colour.
            bt_left_stick.Enabled = bt_left_stick != bt;
            bt_right_stick.Enabled = bt_right_stick != bt;
            bt_dpad.Enabled = bt_dpad != bt;
            bt_buttons.Enabled = bt_buttons != bt;
            bt_options.Enabled = bt_options != bt;
            bt_expert.Enabled = bt_expert != bt;
            bt_profiles.Enabled = bt_profiles != bt;

            bt_left_stick.ForeColor = bt_left_stick.Enabled? cm_foreground_non_selected[colorMode] : cm_foreground[colorMode];
            bt_right_stick.ForeColor = bt_right_stick.Enabled ? cm_foreground_non_selected[colorMode] : cm_foreground[colorMode];
            bt_dpad.ForeColor = bt_dpad.Enabled ? cm_foreground_non_selected[colorMode] : cm_foreground[colorMode];
            bt_buttons.ForeColor = bt_buttons.Enabled ? cm_foreground_non_selected[colorMode] : cm_foreground[colorMode];
            bt_options.ForeColor = bt_options.Enabled ? cm_foreground_non_selected[colorMode] : cm_foreground[colorMode];
            bt_expert.ForeColor = bt_expert.Enabled ? cm_foreground_non_selected[colorMode] : cm_foreground[colorMode];

            UCBase uc_prev = uc_selected;
            uc_selected = uc;
            // The new tab is set up with the current working profile and added before the old one
            // is unloaded, removed and disposed.
            uc_selected.OnInitOnce(this);
            uc_selected.OnSetProfile(ref settings_profile);
            uc_selected.Dock = DockStyle.Fill;
            pn_container.Controls.Add(uc_selected);

            if (uc_prev != null)
            {
                uc_prev.UnLoad();
                pn_container.Controls.Remove(uc_prev);
                uc_prev.Dispose();
            }
        }

        /// <summary>
        /// Creates a new tab for the clicked menu button; any other sender, such as bt_profiles,
        /// opens the profile manager.
        /// </summary>
        private void bt_menu_settings_Click(object sender, EventArgs e)
        {
            UCBase uc = null;

            Button bt = (Button)sender;
            if (bt == bt_left_stick)
            {
                uc = new UCConfigStick();
            }
            else if(bt == bt_right_stick)
            {
                // Both stick buttons use the same tab type; this flag switches it to the right
                // stick.
                uc = new UCConfigStick();
                ((UCConfigStick)uc).bIsLeftThumbStick = false;
            }
            else if (bt == bt_dpad)
            {
                uc = new UCConfigDpad();
            }
            else if (bt == bt_buttons)
            {
                uc = new UCConfigButtons();
            }
            else if (bt == bt_options)
            {
                uc = new UCConfigOptions();
            }
            else if (bt == bt_expert)
            {
                uc = new UCConfigExpert();
            }
            else
            {
                uc = new UCManageProfiles();
            }

            SetUCSettingsTab(uc, ref bt);
        }
        /// <summary>
        /// Drops all pending edits by re-cloning the saved profile and reloads the current tab;
        /// uc_selected must not be null.
        /// </summary>
        public void SettingsCancelChange()
        {
            settings_profile = (IniData)loaded_profile.Clone();
            bHasSettingsChanges = false;
            bNeedSettingsRestart = false;
            uc_selected.OnSetProfile(ref settings_profile);
        }
        /// <summary>
        /// Merges the current tab, then, when anything changed or needs a restart, writes the
        /// profile, updates the core and refreshes the layout.
        /// </summary>
        public void SettingsApplyChange()
        {
            // The non-short-circuit | makes MergeChanges run even when changes are already
            // recorded.
            bHasSettingsChanges = uc_selected.MergeChanges(ref settings_profile) | bHasSettingsChanges;
            bNeedSettingsRestart = bNeedSettingsRestart || uc_selected.NeedRestart();

            if (bHasSettingsChanges || bNeedSettingsRestart)
            {
                try
                {
                    IniParser.FileIniDataParser parser = new IniParser.FileIniDataParser();
                    parser.WriteFile(core_config, settings_profile, System.Text.Encoding.ASCII);
                    // loaded_profile follows the file only after a successful write.
                    loaded_profile = (IniData)settings_profile.Clone();

                    if (bNeedSettingsRestart)
                    {
                        core_hWnd = K2XCoreClient.ReLoadProfileWithReloadingCore(core_hWnd, core_as_admin);
                    }
                    else
                    {
                        // Without a restart the core is only told to reread its config; the wait
                        // is 200 ms (32 * 6.25) before the GUI goes on.
                        K2XCoreClient.SetCoreUpdateConfig(core_hWnd);
                        Thread.Sleep((int) (32*6.25) ); // Try for every possible screen Hz... (except this one ofc)
                    }
                }
                catch (Exception e01)
                {
                    MessageBox.Show(this, e01.Message, K2XLang.genericText.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // On failure the edits are discarded by restoring the saved profile, and the
                    // flags are cleared below either way.
                    settings_profile = (IniData)loaded_profile.Clone();
                }

                bHasSettingsChanges = false;
                bNeedSettingsRestart = false;

                // Check for object update.
                uint gui_type = IniHelpers.GetUInt32Ini(ref loaded_profile, "settings", "gui_type", 0);
                GUI_TYPE guiType = gui_type < (uint)GUI_TYPE.GUI_TYPE_OUTOF_INDEX ? (GUI_TYPE)gui_type : GUI_TYPE.CONFIG_EXPERT;
                // A profile that was in the expert layout and is no longer expert switches to a
                // fresh Options tab; otherwise the current tab is reloaded with the saved state.
                if (bt_expert.Visible && guiType != GUI_TYPE.CONFIG_EXPERT)
                {
                    Button btt = bt_options;
                    UCBase uct = new UCConfigOptions();
                    SetUCSettingsTab(uct, ref btt, false);
                }
                else
                {
                    uc_selected.OnSetProfile(ref settings_profile);
                }
                SetGUIType();
            }
        }

        #endregion
        #region Title Menu Buttons Clicks
        /// <summary>
        /// Closes the core and then the window; the install path also ends here.
        /// </summary>
        private void bt_close_Click(object sender, EventArgs e)
        {
            K2XCoreClient.CloseCore(core_hWnd);
            Close();
        }

        private void bt_minimize_Click(object sender, EventArgs e)
        {
            // Closes only the window and sends nothing to the core, unlike bt_close_Click.
            Close();
        }

        private void bt_appli_config_Click(object sender, EventArgs e)
        {
            // https://stackoverflow.com/a/15644233
            // Very lag but, avoid hover animation to trigger when a new form opens on cursor position.
            // New form ignores hover
            Color oldHover = bt_appli_config.hoverColor;
            // The hover colour is cleared while the modal dialog is open so that the button does
            // not stay highlighted, and restored once ShowDialog returns.
            bt_appli_config.hoverColor = Color.Transparent;

            using (DialogAppliSettings m = new DialogAppliSettings())
            {
                m.MForm = this;
                m.ShowDialog();
            }

            bt_appli_config.hoverColor = oldHover;
        }

        private void bt_info_Click(object sender, EventArgs e)
        {
            Color oldHover = bt_info.hoverColor;
            bt_info.hoverColor = Color.Transparent;

            using (DialogAppliInfo m = new DialogAppliInfo())
            {
                m.MForm = this;
                m.ShowDialog();
            }

            bt_info.hoverColor = oldHover;
        }

        /// <summary>
        /// Toggles between the two modes, resets brightness to 100 and derives fresh palettes,
        /// stores the mode in the registry, then repaints the window and the current tab.
        /// </summary>
        private void bt_color_mode_Click(object sender, EventArgs e)
        {
            colorMode = 1 - colorMode;
            color_mode_brightness = 100;
            OnBrightnessChanged(0);
            K2XRegistry.SetColorMode(colorMode);

            SetColorMode();
            if (uc_selected != null)
                uc_selected.SetColorMode();

            // The cursor is still on the button, so its hover icon is set again for the new mode.
            bt_title_bar_MouseEnter(sender, EventArgs.Empty);
        }

        #endregion
        #region Title Menu Buttons Animations
        /// <summary>
        /// On hover a title button uses the other mode's icon list; the index stays the same, so
        /// the matching icon appears.
        /// </summary>
        private void bt_title_bar_MouseEnter(object sender, EventArgs e)
        {
            ((Button)sender).ImageList = colorMode == CM.Light ? image_list_dmode : image_list_lmode;
        }

        public void bt_title_bar_MouseLeave(object sender, EventArgs e)
        {
            ((Button)sender).ImageList = colorMode == CM.Light ? image_list_lmode : image_list_dmode;
        }

        private void bt_profile_button_MouseEnter(object sender, EventArgs e)
        {
            bt_title_bar_MouseEnter(sender, e);
            // Starts sliding the profile name into the title.
            bShowProfileInTitle = true;
            timer_profile_title_anim.Enabled = true;
        }

        public void bt_profile_button_MouseLeave(object sender, EventArgs e)
        {
            bt_title_bar_MouseLeave(sender, e);
            // While the profile manager is open, the profile name stays in the title.
            if (!(uc_selected != null && uc_selected is UCManageProfiles))
            {
                bShowProfileInTitle = false;
                timer_profile_title_anim.Enabled = true;
            }
        }

        /// <summary>
        /// Moves animationProfileOffset about 30% of the remaining distance toward its target each
        /// tick (16 ms), at least 1 px, and stops on arrival; fromY holds that target. Showing from
        /// 0 to 34 gives 10, 17, 22, 25 and so on.
        /// </summary>
        private void timer_profile_title_anim_Tick(object sender, EventArgs e)
        {
            int fromY;
            int toY;
            int distTotal;
            if (bShowProfileInTitle)
            {
                int profileTitleYOffset = 0;
                fromY = bt_close.Height;
                toY = fromY - profileTitleYOffset;
                distTotal = animationProfileOffset - profileTitleYOffset;
            }
            else
            {
                int profileTitleYOffset = bt_close.Height;
                fromY = 0;
                toY = profileTitleYOffset - fromY;
                distTotal = (profileTitleYOffset - animationProfileOffset);
            }

            if (animationProfileOffset != fromY)
            {
                // Hiding works out to offset * 0.3 here, subtracted, so from 34 it goes 24, 17, 12
                // and so on; the step never passes the target, so the exact-equality stop is
                // reached.
                int dist = (int)((toY - distTotal) * 0.3f);
                if (dist < 1) dist = 1;
                int mul = bShowProfileInTitle ? 1 : -1;
                animationProfileOffset += dist * mul;
            }

            if (animationProfileOffset == fromY)
            {
                timer_profile_title_anim.Enabled = false;
            }

            InvalidateTitle();
        }

        private void bt_k2x_faq_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            K2XCommon.LaunchWebsite(linkFAQ);
        }

        /// <summary>
        /// Stops the updater and hides the strip; the 15-minute timer also ends here.
        /// </summary>
        private void bt_ignore_update_Click(object sender, EventArgs e)
        {
            update.CancelUpdateCheck();
            pn_update.Visible = false;
        }

        private void bt_log_update_Click(object sender, EventArgs e)
        {
            // Toggles between the collapsed strip (70 px) and a strip tall enough to show the
            // whole log box (73 + 212 + 3 = 288 px).
            if (pn_update.Height > pn_container.Location.Y)
            {
                pn_update.Size = new Size(Width, pn_container.Location.Y);
            }
            else
            {
                tb_update_log.ScrollToCaret();
                pn_update.Size = new Size(Width, tb_update_log.Location.Y + tb_update_log.Height + 3);
            }
        }

        /// <summary>
        /// Starts the download: stops the auto-dismiss timer and swaps the version text and Install
        /// button for the progress bar and its label.
        /// </summary>
        public void bt_update_Click(object sender, EventArgs e)
        {
            timer_cancel_update.Enabled = false;
            lb_update_info.Visible = false;
            bt_install.Visible = false;
            pb_download.Visible = true;
            lb_progressbar.Text = K2XLang.updateText.lb_downloading + ": v" + update.updateResponseData.version;
            lb_progressbar.Visible = true;

            update.DownloadUpdateFile();
        }

        /// <summary>
        /// Shows the update strip, above the window at y = -40, sliding down, disabled until the
        /// slide ends, and starts a 15-minute auto-dismiss.
        /// </summary>
        public void OnNewVersionAvailable()
        {
            pb_download.Visible = false;
            pn_update.Location = new Point(0, -40);
            pn_update.Size = new Size(Width, pn_container.Location.Y);

            pb_download.Value = 0;
            bt_ignore_update.Visible = true;

            lb_progressbar.Visible = false;
            bool isWindows10OrHigher = K2XCommon.IsWindows10OrHigher();

            // Install is offered only on Windows 10 or later; older systems see the "visit" text
            // instead.
            bt_install.Visible = isWindows10OrHigher;
            if (isWindows10OrHigher)
                lb_update_info.Text = K2XLang.updateText.lb_available + ": v" + update.updateResponseData.version;
            else
                lb_update_info.Text = K2XLang.updateText.lb_visit + ": v" + update.updateResponseData.version;

            lb_update_info.Visible = true;

            pn_update.Visible = true;
            pn_update.Enabled = false;
            timer_update_anim.Enabled = true;

            // Disabling before enabling restarts the count, so a repeated notice gets the full 15
            // minutes again.
            timer_cancel_update.Enabled = false;
            timer_cancel_update.Interval = 900000; //ms. 15 Min
            timer_cancel_update.Enabled = true;
        }

        /// <summary>
        /// One-shot: dismisses the update strip as Cancel would, if it is still showing.
        /// </summary>
        private void timer_cancel_update_Tick(object sender, EventArgs e)
        {
            timer_cancel_update.Enabled = false;
            if(pn_update.Visible)
            {
                bt_ignore_update_Click(bt_ignore_update, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Slides the strip from -40 to 0 by 30% of the remaining distance per tick (at least 1
        /// px): -40, -28, -20, -14 and so on; the strip is enabled on arrival.
        /// </summary>
        private void timer_update_anim_Tick(object sender, EventArgs e)
        {
            int fromY = -40;
            int toY = 0;

            int distTotal = (toY - fromY);
            int dist = (pn_update.Location.Y - fromY);

            if (pn_update.Location.Y != toY)
            {
                int speed = (int)((distTotal - dist) * 0.3f);
                if (speed < 1) speed = 1;
                pn_update.Location = new Point(pn_update.Location.X, pn_update.Location.Y + speed);
            }

            if (pn_update.Location.Y == toY)
            {
                timer_update_anim.Enabled = false;
                pn_update.Enabled = true;
            }

        }

        public void OnNewVersionDownloadError()
        {
            lb_progressbar.Text = K2XLang.updateText.lb_dl_error;
        }

        /// <summary>
        /// The signature is checked before anything else; the installer runs only after it passes,
        /// with Cancel hidden while it runs and shown again if install fails. On success the core
        /// and the window are closed.
        /// </summary>
        public void OnNewVersionDownloadSuccess()
        {
            if (!update.SignatureCheck())
            {
                lb_progressbar.Text = K2XLang.updateText.lb_err_signature;
                return;
            }

            bt_ignore_update.Visible = false;
            lb_progressbar.Text = K2XLang.updateText.lb_dl_success;

            if (!update.InstallUpdate())
            {
                bt_ignore_update.Visible = true;
                lb_progressbar.Text = K2XLang.updateText.lb_err_install;
                return;
            }

            bt_close_Click(bt_close, EventArgs.Empty);
        }
        #endregion

        /// <summary>
        /// Opens the profile manager if needed and imports the given .ini or .k2x file
        /// (case-insensitive), activating it only if the import succeeds; other files and
        /// unparsable paths are ignored.
        /// </summary>
        private void LoadProfileFromFileAssociation(string k2x_file)
        {
            try
            {
                string ext = Path.GetExtension(k2x_file).ToLower();
                if (ext != ".ini" && ext != ".k2x")
                    return;
            }
            catch (Exception) { return; }

            if (!(uc_selected != null && uc_selected is UCManageProfiles))
            {
                // Sets the same state a hover and click would, so the profile name slides into the
                // title and the manager tab opens; Refresh repaints the button at once.
                bt_profile_button_MouseEnter(bt_profiles, EventArgs.Empty);
                bt_menu_settings_Click(bt_profiles, EventArgs.Empty);
                bt_profiles.Refresh();
            }

            UCManageProfiles uc_mp = (uc_selected as UCManageProfiles);
            // The manager is unloaded before importing, and the import is activated only when
            // SetupImportProfile returns true.
            uc_mp.UnLoad();
            if(uc_mp.SetupImportProfile(k2x_file))
                uc_mp.SetupActivateSelected();

        }

        #region DragDrop Manager
        private void MainForm_DragEnter(object sender, DragEventArgs e)
        {
            // Only file drops get the Copy effect; other data keeps the default effect, so it
            // cannot be dropped.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
                e.Effect = DragDropEffects.Copy;
        }

        private void MainForm_DragDrop(object sender, DragEventArgs e)
        {
            string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
            if (files == null || files.Length == 0)
                return;

            // Only the first of several dropped files is used; the extension check happens in
            // LoadProfileFromFileAssociation.
            LoadProfileFromFileAssociation(files[0]);
        }
    #endregion
    }
}
