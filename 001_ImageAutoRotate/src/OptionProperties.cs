/*
 * Keeps the program's options in static fields behind plain properties, plus a few helpers.
 * ReadSettings copies every value from Properties.Settings.Default and then takes the product
 * details from one record of the SoftwareDetails resource. ReadCodeSettings and
 * CheckRegistrationPackageAndRegister read and write the registration name and code through
 * ModifyRegistry and Cryptography. ReadSettings has to run before ReadCodeSettings, because the
 * registration fallbacks use SoftwareName and SoftwareVersion. StringEnum and StringValueAttribute
 * link enum members to text by reflection, and ReturnFirstPhotoInFolder finds an image file in a
 * folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Diagnostics;
using System.Drawing;
using System.Collections;
using System.Data;
using System.Resources;
using System.Text;
using Properties = ImageAutoRotator.Properties;

namespace ImageAutoRotate
{
    /// <summary>
    /// Every member is static, so the process has one copy of each option. Any form that reads a
    /// property sees whatever the last ReadSettings call or setter left there.
    /// </summary>
    public static class OptionProperties
    {
        #region Local Variables

        /// <summary>
        /// These are the backing fields for the properties below. Each one holds its type default
        /// (null, false or 0) until ReadSettings or a setter assigns it.
        /// </summary>
        static string directoryImagesPath;
        static bool allowResize;
        static bool allowRotating;
        static bool allowSaveOnDifferentFolder;
        static bool allowImageFrameBorder;
        static bool allowBrushBorder;
        static bool allowTileImageBorder;
        /// <summary>
        /// ReadSettings copies these three shorts from Settings with no range check, so they hold
        /// whatever Settings stores.
        /// </summary>
        static short resizeMethod;
        static short resolutionSelected;
        static short percentageToReduce;
        static string folderToSaveImages;

        /// <summary>
        /// The product name, version, URL and image-name fields do not come from Settings.
        /// ReadSettings fills them from the SoftwareDetails record that softwareActive selects.
        /// </summary>
        static string softwareName;
        static string softwareVersion;
        /// <summary>
        /// ReadSettings builds both messages from softwareName, so they are only meaningful after
        /// that call.
        /// </summary>
        static string notRegistered;
        static string registeredTo;
        /// <summary>
        /// ReadCodeSettings fills registerName, registerCode and registerNameType from the
        /// registry. ReadSettings does not touch them.
        /// </summary>
        static string registerName;
        static string registerCode;
        static string registerNameType;
        static string registerType;
        static bool allowContextMenu;

        #region Watermark

        static bool allowWaterMark;
        static string waterMarkText;
        /// <summary>
        /// The opacity is a double copied from Settings with no clamp to any range.
        /// </summary>
        static double waterMarkOpacity;
        static Font waterMarkFont;
        static Color waterMarkColor;
        static string waterMarkPosition;
        static string waterMarkImageFile;
        static byte showWhatWaterMark;

        #endregion

        #region Border

        static bool allowBorder;
        /// <summary>
        /// Because this is a byte, the width is limited to 0 through 255.
        /// </summary>
        static Byte borderWidth;
        static Color borderColor;
        static Byte borderStyle;

        /// <summary>
        /// The folder and user-path strings are copied from Settings unchecked. Nothing here tests
        /// whether the paths exist.
        /// </summary>
        static string frameImageFolder;
        static string framePortraitFolder;
        static string tileImageFolder;
        static int waterMarkMargin;
        static int waterMarkImageResizePercentage;
        static int borderTileWidth;
        static string tileImageUserPath;
        static string frameLangscapeImageUserPath;
        static bool allowFrameAutoAdjustToPortrait;
        static string framePortraitImageUserPath;
        /// <summary>
        /// This flag is only read from Settings here. Nothing in this class writes it back.
        /// </summary>
        static bool firstTimeUsing;
        /// <summary>
        /// This value is a 1-based index into the '$'-separated SoftwareDetails records that
        /// ReadSettings reads.
        /// </summary>
        static byte softwareActive;
        static string softwareURL;
        static string softwarePurchaseURL;
        static string softwareImageName;
        static bool preservPhotoResolutionWithBorders;

        #endregion Border

        #region WaterStroke
        /// <summary>
        /// The stroke settings are loaded with the other watermark values at the end of the
        /// Settings copy in ReadSettings.
        /// </summary>
        static bool waterMarkAllowStroke;
        static Color waterMarkStrokeColor;
        static int waterMarkStrokeWidth;

        #endregion
        #endregion Local Variables

        /// <summary>
        /// Each property below is a plain get/set over its static field, with no validation.
        /// Assigning one changes only the in-memory value, and no setter writes back to
        /// Properties.Settings.
        /// </summary>
        public static bool AllowResize
        {
            get
            {
                return allowResize;
            }
            set
            {
                allowResize = value;
            }
        }


        public static bool AllowRotating
        {
            get
            {
                return allowRotating;
            }
            set
            {
                allowRotating = value;
            }
        }

        public static short ResizeMethod
        {
            get
            {
                return resizeMethod;
            }
            set
            {
                resizeMethod = value;
            }
        }

        public static short ResolutionSelected
        {
            get
            {
                return resolutionSelected;
            }
            set
            {
                resolutionSelected = value;
            }
        }

        public static short PercentageToReduce
        {
            get
            {
                return percentageToReduce;
            }
            set
            {
                percentageToReduce = value;
            }
        }

        public static string DirectoryImagesPath
        {
            get
            {
                return directoryImagesPath;
            }
            set
            {
                directoryImagesPath = value;
            }
        }

        public static bool AllowSaveOnDifferentFolder
        {
            get
            {
                return allowSaveOnDifferentFolder;
            }
            set
            {
                allowSaveOnDifferentFolder = value;
            }
        }

        public static bool AllowImageFrameBorder
        {
            get
            {
                return allowImageFrameBorder;
            }
            set
            {
                allowImageFrameBorder = value;
            }
        }

        public static bool AllowBrushBorder
        {
            get
            {
                return allowBrushBorder;
            }
            set
            {
                allowBrushBorder = value;
            }
        }
        public static bool AllowTileImageBorder
        {
            get
            {
                return allowTileImageBorder;
            }
            set
            {
                allowTileImageBorder = value;
            }
        }

        public static string FolderToSaveImages
        {
            get
            {
                return folderToSaveImages;
            }
            set
            {
                folderToSaveImages = value;
            }
        }

        /// <summary>
        /// ReadSettings sets this from the resource record. ReadCodeSettings uses it as the name
        /// when no name is stored in the registry.
        /// </summary>
        public static string SoftwareName
        {
            get
            {
                return softwareName;
            }
            set
            {
                softwareName = value;
            }
        }

        public static string SoftwareVersion
        {
            get
            {
                return softwareVersion;
            }
            set
            {
                softwareVersion = value;
            }
        }

        /// <summary>
        /// The text is filled by ReadSettings and contains SoftwareName at the time of that call.
        /// </summary>
        public static string NotRegistered
        {
            get
            {
                return notRegistered;
            }
            set
            {
                notRegistered = value;
            }
        }

        public static string RegisteredTo
        {
            get
            {
                return registeredTo;
            }
            set
            {
                registeredTo = value;
            }
        }
        public static bool AllowContextMenu
        {
            get
            {
                return allowContextMenu;
            }
            set
            {
                allowContextMenu = value;
            }
        }

        public static string RegisterName
        {
            get
            {
                return registerName;
            }
            set
            {
                registerName = value;
            }
        }

        /// <summary>
        /// After ReadCodeSettings this holds either the code read from the registry or, when none
        /// was stored, the version-and-name text.
        /// </summary>
        public static string RegisterCode
        {
            get
            {
                return registerCode;
            }
            set
            {
                registerCode = value;
            }
        }
        public static string RegisterType
        {
            get
            {
                return registerType;
            }
            set
            {
                registerType = value;
            }
        }
        /// <summary>
        /// ReadCodeSettings writes the matching tier name to the field directly.
        /// </summary>
        public static string RegisterNameType
        {
            get
            {
                return registerNameType;
            }
            set
            {
                registerNameType = value;
            }
        }

        #region WaterMark

        public static bool AllowWaterMark
        {
            get
            {
                return allowWaterMark;
            }
            set
            {
                allowWaterMark = value;
            }
        }

        public static string WaterMarkText
        {
            get
            {
                return waterMarkText;
            }
            set
            {
                waterMarkText = value;
            }
        }

        public static double WaterMarkOpacity
        {
            get
            {
                return waterMarkOpacity;
            }
            set
            {
                waterMarkOpacity = value;
            }
        }

        public static Font WaterMarkFont
        {
            get
            {
                return waterMarkFont;
            }
            set
            {
                waterMarkFont = value;
            }
        }

        public static Color WaterMarkColor
        {
            get
            {
                return waterMarkColor;
            }
            set
            {
                waterMarkColor = value;
            }
        }

        public static string WaterMarkPosition
        {
            get
            {
                return waterMarkPosition;
            }
            set
            {
                waterMarkPosition = value;
            }
        }

        public static string WaterMarkImageFile
        {
            get
            {
                return waterMarkImageFile;
            }
            set
            {
                waterMarkImageFile = value;
            }
        }

        public static byte ShowWhatWaterMark
        {
            get
            {
                return showWhatWaterMark;
            }
            set
            {
                showWhatWaterMark = value;
            }
        }

        #endregion WaterMark

        #region Border

        public static bool AllowBorder
        {
            get
            {
                return allowBorder;
            }
            set
            {
                allowBorder = value;
            }
        }

        public static Byte BorderWidth
        {
            get
            {
                return borderWidth;
            }
            set
            {
                borderWidth = value;
            }
        }

        public static Color BorderColor
        {
            get
            {
                return borderColor;
            }
            set
            {
                borderColor = value;
            }
        }

        public static Byte BorderStyle
        {
            get
            {
                return borderStyle;
            }
            set
            {
                borderStyle = value;
            }
        }

        public static string TileImageFolder
        {
            get
            {
                return tileImageFolder;
            }
            set
            {
                tileImageFolder = value;
            }
        }

        public static string FrameImageFolder
        {
            get
            {
                return frameImageFolder;
            }
            set
            {
                frameImageFolder = value;
            }
        }

        public static string FramePortraitFolder
        {
            get
            {
                return framePortraitFolder;
            }
            set
            {
                framePortraitFolder = value;
            }
        }
        public static int BorderTileWidth
        {
            get
            {
                return borderTileWidth;
            }
            set
            {
                borderTileWidth = value;
            }
        }

        public static string TileImageUserPath
        {
            get
            {
                return tileImageUserPath;
            }
            set
            {
                tileImageUserPath = value;
            }
        }

        public static string FrameLangscapeImageUserPath
        {
            get
            {
                return frameLangscapeImageUserPath;
            }
            set
            {
                frameLangscapeImageUserPath = value;
            }
        }

        public static bool AllowFrameAutoAdjustToPortrait
        {
            get
            {
                return allowFrameAutoAdjustToPortrait;
            }
            set
            {
                allowFrameAutoAdjustToPortrait = value;
            }
        }

        public static string FramePortraitImageUserPath
        {
            get
            {
                return framePortraitImageUserPath;
            }
            set
            {
                framePortraitImageUserPath = value;
            }
        }

        public static int WaterMarkMargin
        {
            get
            {
                return waterMarkMargin;
            }
            set
            {
                waterMarkMargin = value;
            }
        }


        #endregion Border

        public static bool FirstTimeUsing
        {
            get
            {
                return firstTimeUsing;
            }
            set
            {
                firstTimeUsing = value;
            }
        }

        /// <summary>
        /// Nothing here checks the loaded value. A 0, or a value above the number of resource
        /// records, makes ReadSettings throw at the record lookup.
        /// </summary>
        public static byte SoftwareActive
        {
            get
            {
                return softwareActive;
            }
            set
            {
                softwareActive = value;
            }
        }

        public static string SoftwareImageName
        {
            get
            {
                return softwareImageName;
            }
            set
            {
                softwareImageName = value;
            }
        }

        public static string SoftwareURL
        {
            get
            {
                return softwareURL;
            }
            set
            {
                softwareURL = value;
            }
        }

        public static string SoftwarePurchaseURL
        {
            get
            {
                return softwarePurchaseURL;
            }
            set
            {
                softwarePurchaseURL = value;
            }
        }


        public static int WaterMarkImageResizePercentage
        {
            get
            {
                return waterMarkImageResizePercentage;
            }
            set
            {
                waterMarkImageResizePercentage = value;
            }
        }




        public static bool PreservPhotoResolutionWithBorders
        {
            get
            {
                return preservPhotoResolutionWithBorders;
            }
            set
            {
                preservPhotoResolutionWithBorders = value;
            }
        }

        #region WaterStroke
        public static bool WaterMarkAllowStroke
        {
            get
            {
                return waterMarkAllowStroke;
            }
            set
            {
                waterMarkAllowStroke = value;
            }
        }


        public static Color WaterMarkStrokeColor
        {
            get
            {
                return waterMarkStrokeColor;
            }
            set
            {
                waterMarkStrokeColor = value;
            }
        }

        public static int WaterMarkStrokeWidth
        {
            get
            {
                return waterMarkStrokeWidth;
            }
            set
            {
                waterMarkStrokeWidth = value;
            }
        }

        #endregion

        /// <summary>
        /// Copies every persisted option from Properties.Settings.Default into the static
        /// properties. It then loads the product details from the SoftwareDetails resource and
        /// builds the two registration messages from them. Call it before anything reads the
        /// product fields or calls ReadCodeSettings.
        /// </summary>
        public static void ReadSettings()
        {
            #region Settings

            AllowResize = Properties.Settings.Default.AllowResize;
            AllowRotating = Properties.Settings.Default.AllowRotating;

            AllowImageFrameBorder = Properties.Settings.Default.AllowImageFrameBorder;
            AllowBrushBorder = Properties.Settings.Default.AllowBrushBorder;
            AllowTileImageBorder = Properties.Settings.Default.AllowTileImageBorder;

            // Each assignment compiles only because the setting's type converts implicitly to the
            // property's type. For example, PercentageToReduce is a short, so its setting must be
            // short-compatible.
            PercentageToReduce = Properties.Settings.Default.PercentageToReduce;
            DirectoryImagesPath = Properties.Settings.Default.DirectoryImagesPath;
            ResizeMethod = Properties.Settings.Default.ResizeMethod;
            ResolutionSelected = Properties.Settings.Default.ResolutionSelected;
            AllowSaveOnDifferentFolder = Properties.Settings.Default.AllowSaveOnDifferentFolder;
            FolderToSaveImages = Properties.Settings.Default.FolderToSaveImages;
            AllowContextMenu = Properties.Settings.Default.AllowContextMenu;

            WaterMarkText = Properties.Settings.Default.WaterMarkText;
            WaterMarkFont = Properties.Settings.Default.WaterMarkFont;
            WaterMarkOpacity = Properties.Settings.Default.WaterMarkOpacity;
            WaterMarkColor = Properties.Settings.Default.WaterMarkColor;
            WaterMarkPosition = Properties.Settings.Default.WaterMarkPosition;
            WaterMarkImageFile = Properties.Settings.Default.WaterMarkImageFile;
            WaterMarkImageResizePercentage = Properties.Settings.Default.WaterMarkImageResizePercentage;

            BorderWidth = Properties.Settings.Default.BorderWidth;
            BorderColor = Properties.Settings.Default.BorderColor;
            BorderStyle = Properties.Settings.Default.BorderStyle;

            AllowBorder = Properties.Settings.Default.AllowBorder;
            AllowWaterMark = Properties.Settings.Default.AllowWaterMark;
            ShowWhatWaterMark = Properties.Settings.Default.ShowWhatWaterMark;

            TileImageFolder = Properties.Settings.Default.TileImageFolder;
            FrameImageFolder = Properties.Settings.Default.FrameImageFolder;
            FramePortraitFolder = Properties.Settings.Default.FramePortraitFolder;

            BorderTileWidth = Properties.Settings.Default.BorderTileWidth;
            TileImageUserPath = Properties.Settings.Default.TileImageUserPath;
            FrameLangscapeImageUserPath = Properties.Settings.Default.FrameLangscapeImageUserPath;
            AllowFrameAutoAdjustToPortrait = Properties.Settings.Default.AllowFrameAutoAdjustToPortrait;
            FramePortraitImageUserPath = Properties.Settings.Default.FramePortraitImageUserPath;
            WaterMarkMargin = Properties.Settings.Default.WaterMarkMargin;
            FirstTimeUsing = Properties.Settings.Default.FirstTimeUsing;
            // SoftwareActive must be loaded before the resource lookup below, which indexes by it.
            SoftwareActive = Properties.Settings.Default.SoftwareActive;
            PreservPhotoResolutionWithBorders = Properties.Settings.Default.PreservPhotoResolutionWithBorders;

            WaterMarkAllowStroke = Properties.Settings.Default.WaterMarkAllowStroke;
            WaterMarkStrokeColor = Properties.Settings.Default.WaterMarkStrokeColor;
            WaterMarkStrokeWidth = Properties.Settings.Default.WaterMarkStrokeWidth;


            // The resource is split into records on '$', and the chosen record is split into
            // fields on ','. SoftwareActive is 1-based, so a value of 2 picks index 1, the second
            // record. A value of 0 gives index -1 and an out-of-range exception, and so does a
            // record with fewer than five fields.
            string[] strArray = Properties.Resources.SoftwareDetails.Split('$')[SoftwareActive - 1].Split(',');

            SoftwareName = strArray[0];
            SoftwareVersion = strArray[1];
            SoftwareURL = strArray[2];
            SoftwarePurchaseURL = strArray[3];
            // This assigns the field directly, which has the same effect as the property setter.
            softwareImageName = strArray[4];

            

            // The message is built after SoftwareName is assigned above, so it carries the product
            // name from the chosen record.
            NotRegistered = "This is an unregistered version of\n\r"
                       + SoftwareName + ".\n\rPlease Register!";
            RegisteredTo = SoftwareName + " is \n\rregistered to ";

            #endregion
        }

        /// <summary>
        /// Resets the persisted settings to their defaults and reloads them, but leaves the static
        /// properties as they were. Call ReadSettings afterwards so the properties pick up the
        /// defaults.
        /// </summary>
        public static void RestoreOptionsDefaults()
        {
            Properties.Settings.Default.Reset();
            Properties.Settings.Default.Reload();
        }


        /// <summary>
        /// Reads the stored name and code through ModifyRegistry and works out the registered tier.
        /// A stored code is decrypted with the Starter key, then the Pro key, then the Platinum
        /// key, and the first result that equals RegisterName wins. That tier name is returned as
        /// Base64 of its UTF-16 bytes; every other outcome returns the plain text "None".
        /// </summary>
        public static string ReadCodeSettings()
        {
            ModifyRegistry objRegistry = new ModifyRegistry(); // create object of Modify Registry

            RegisterName = objRegistry.Read("Name");
            // With no stored name, the product name stands in, so the decrypt checks below compare
            // against SoftwareName.
            if (RegisterName == null)
            {
                RegisterName = SoftwareName;
            }

            // A null code skips every decrypt attempt and goes to the fallback branch.
            RegisterCode = objRegistry.Read("set");
            if (RegisterCode != null)
            {
                //REGISTERED
                if (Cryptography.DecryptString(RegisterCode, "<REGISTRATION_KEY_STARTER>") == RegisterName)
                {
                    registerNameType = "Starter";
                    // Encoding.Unicode is UTF-16LE, so each character becomes two bytes before
                    // Base64 encoding. The caller therefore gets an encoded tier name, not the
                    // plain word.
                    return Convert.ToBase64String(Encoding.Unicode.GetBytes(registerNameType));

                }

                else if (Cryptography.DecryptString(RegisterCode, "<REGISTRATION_KEY_PRO>") == RegisterName)
                {
                    registerNameType = "Pro";
                    return Convert.ToBase64String(Encoding.Unicode.GetBytes(registerNameType));
                }
                else if (Cryptography.DecryptString(RegisterCode, "<REGISTRATION_KEY_PLATINUM>") == RegisterName)
                {
                    registerNameType = "Platinum";
                    return Convert.ToBase64String(Encoding.Unicode.GetBytes(registerNameType));
                }
                else
                {
                    // A code that no key decrypts to the stored name is reported the same way as a
                    // missing code.
                    return "None";
                }
            }
            else
            {
                // With no stored code, RegisterCode becomes the version and name joined by a
                // space. For example, version "1.2" and name "Demo" give "1.2 Demo".
                RegisterCode = SoftwareVersion + " " + SoftwareName;
                return "None";
            }
        }

        /// <summary>
        /// Checks a user-entered code against one expected code per tier, each made by encrypting
        /// the trimmed full name with that tier's key. On the first match it writes the code and
        /// the trimmed name through ModifyRegistry and returns 1, 2 or 3 for Starter, Pro or
        /// Platinum. With no match nothing is written and 99 is returned.
        /// </summary>
        public static byte CheckRegistrationPackageAndRegister(string UserRegCode, string fullName)
        {
            ModifyRegistry objRegistry = new ModifyRegistry(); // create object of Modify Registry
            // All three codes are computed before any comparison. Both inputs are trimmed, so
            // surrounding spaces do not stop a match. A null fullName throws here, and a null
            // UserRegCode throws at the first comparison.
            string codeNormal = Cryptography.EncryptString(fullName.Trim(), "<REGISTRATION_KEY_STARTER>");
            string codePro = Cryptography.EncryptString(fullName.Trim(), "<REGISTRATION_KEY_PRO>");
            string codeBorderProPlus = Cryptography.EncryptString(fullName.Trim(), "<REGISTRATION_KEY_PLATINUM>");

            if (codeNormal == UserRegCode.Trim())
            {
                objRegistry.Write("Set", codeNormal);
                // The name is stored trimmed, the same text that was encrypted. ReadCodeSettings
                // later decrypts the stored code with the tier keys and compares the result with
                // this stored name.
                objRegistry.Write("Name", fullName.Trim());
                return 1;
            }
            else if (codePro == UserRegCode.Trim())
            {
                objRegistry.Write("Set", codePro);
                objRegistry.Write("Name", fullName.Trim());
                return 2;
            }
            else if (codeBorderProPlus == UserRegCode.Trim())
            {
                objRegistry.Write("Set", codeBorderProPlus);
                objRegistry.Write("Name", fullName.Trim());
                return 3;
            }
           

            // 99 is the no-match result, kept apart from the tier numbers 1 to 3.
            return 99;

        }


        /// <summary>
        /// Border styles in declaration order, so their underlying values run from 0 (Dashed) to 5
        /// (Solid). BorderStyle is a byte and may hold these values. Reordering the members would
        /// change what stored settings mean.
        /// </summary>
        public enum enumBorderStyle
        {
            Dashed,
            Dotted,
            InSet,
            None,
            Outset,
            Solid
        }

        #region Key Code
        /// <summary>
        /// Returns the second-to-last address that DNS reports for this host name. The order of
        /// that list is not fixed, so the result can vary between machines. A host with a single
        /// address gets that one.
        /// </summary>
        public static string GetIP()
        {
            System.Net.IPAddress[] localhost = System.Net.Dns.GetHostEntry(
                       System.Net.Dns.GetHostName()).AddressList;
            // Math.Max keeps the index from going below 0. Three addresses give index 1, one
            // address gives index 0, and an empty list still fails on index 0.
            return localhost[Math.Max(0, localhost.Length - 2)].ToString();
        }

        /// <summary>
        /// Links enum members to the text in their StringValueAttribute. The instance methods work
        /// on the one enum type given to the constructor, while the static methods take the type on
        /// each call. Lookups scan the enum's fields by reflection, and only GetStringValue(Enum)
        /// caches what it finds.
        /// </summary>
        public class StringEnum
        {

            private System.Type _enumType;
            /// <summary>
            /// Being static, this cache is shared by every instance and every enum type. The keys
            /// are boxed enum values, whose equality checks the type as well as the number, so
            /// members of different enums with the same number stay apart.
            /// </summary>
            private static System.Collections.Hashtable _stringValues = new System.Collections.Hashtable();

            /// <summary> Constructor.
            /// 
            /// </summary>
            /// <param name="enumType">System.Type of the enum
            /// 
            /// </param>
            public StringEnum(System.Type enumType)
            {
                // Non-enum types are rejected here so that the later Enum.Parse and field scans
                // always run on an enum.
                if (!enumType.IsEnum)
                    throw new System.ArgumentException(
                        string.Format("Supplied type must be an Enum.  Type was {0}", enumType.ToString()));

                _enumType = enumType;
            }

            /// <summary> Gets the string value associated with the given enum value.
            /// 
            /// </summary>
            /// <param name="valueName">Name of the enum value
            /// 
            /// </param>
            /// <returns> String Value
            /// 
            /// </returns>
            public string GetStringValue(string valueName)
            {
                System.Enum enumType;
                string stringValue = null;
                try
                {
                    // Enum.Parse takes a member name and also accepts a numeric string. An unknown
                    // name throws, and the catch below turns that into a null result.
                    enumType = (System.Enum)System.Enum.Parse(_enumType, valueName);

                    stringValue = GetStringValue(enumType);
                }
                catch (System.Exception)
                {
                    // Failures only write a debug line, so callers get null both for an unknown
                    // name and for a member without the attribute.
                    Debug.WriteLine("Exception @ GetStringValue(string)");
                }
                return stringValue;
            }

            /// <summary>
            /// Return the existence of the given string value within the enum.
            /// </summary>
            /// <param name="stringValue">String value.
            /// 
            /// </param>
            /// <returns> Existence of the string value.
            /// 
            /// </returns>
            public bool IsStringDefined(string stringValue)
            {
                // Returns true only when some member's attribute text compares equal to
                // stringValue, case-sensitively.
                return Parse(_enumType, stringValue) != null;
            }

            /// <summary>
            /// Return the existence of the given string value within the enum.
            /// </summary>
            /// <param name="stringValue">String value.</param>
            /// <param name="ignoreCase">Denotes whether to conduct a case-insentive match on the supplied string value</param>
            /// <returns> Existence of the string value.
            /// 
            /// </returns>
            public bool IsStringDefined(string stringValue, bool ignoreCase)
            {
                return Parse(_enumType, stringValue, ignoreCase) != null;
            }

            /// <summary> Gets the underlying enum type for this instance.
            /// 
            /// </summary>
            /// <value> System.Type.
            /// 
            /// </value>
            public System.Type EnumType
            {
                get
                {
                    return _enumType;
                }
            }

            /// <summary> Gets the list of string values for this instance.
            /// 
            /// </summary>
            /// <value> Array of string values.
            /// 
            /// </value>
            public System.Array GetStringValues()
            {
                System.Collections.ArrayList values = new System.Collections.ArrayList();

                // Look for our string value associated with fields in this enum
                foreach (System.Reflection.FieldInfo fi in _enumType.GetFields())
                {
                    // Check for our custom attribute
                    StringValueAttribute[] attrs = fi.GetCustomAttributes(typeof(StringValueAttribute), false) as StringValueAttribute[];
                    // Fields without the attribute are skipped, so the array holds only attribute
                    // texts, in the order GetFields returns the fields.
                    if (attrs.Length > 0)
                        values.Add(attrs[0].Value);
                }

                return values.ToArray();
            }

            /// <summary> Gets the enum values paired with their string values.
            /// 
            /// </summary>
            /// <returns> List of entries holding the underlying value and the string value.
            /// 
            /// </returns>
            public System.Collections.IList GetListValues()
            {
                System.Type underlyingType = System.Enum.GetUnderlyingType(_enumType);
                System.Collections.ArrayList values = new System.Collections.ArrayList();

                // Look for our string value associated with fields in this enum
                foreach (System.Reflection.FieldInfo fi in _enumType.GetFields())
                {
                    // Check for our custom attribute
                    StringValueAttribute[] attrs = fi.GetCustomAttributes(typeof(StringValueAttribute), false) as StringValueAttribute[];
                    // Each entry's key is the member's number in the enum's underlying integral
                    // type, and its value is the attribute text. For example, regcodes.v3 gives
                    // the key 3 as an int.
                    if (attrs.Length > 0)
                        values.Add(new System.Collections.DictionaryEntry(
                            System.Convert.ChangeType(System.Enum.Parse(_enumType, fi.Name), underlyingType), attrs[0].Value));
                }

                return values;
            }

            /// <summary> Return the string value associated with the given enum value.
            /// 
            /// </summary>
            /// <param name="value">Enum value
            /// 
            /// </param>
            /// <returns> String Value
            /// 
            /// </returns>
            public static string GetStringValue(System.Enum value)
            {
                // The cache is checked first. On a miss the method reads the attribute from the
                // field named by value.ToString() and stores it, so later calls for that value
                // skip reflection. A member without the attribute returns null and is not cached,
                // so it is looked up again each time.
                string output = null;
                System.Type type = value.GetType();

                if (_stringValues.ContainsKey(value))
                    output = (_stringValues[value] as StringValueAttribute).Value;
                else
                {
                    // Look for our 'StringValueAttribute' in the field's custom attributes
                    StringValueAttribute[] attrs = type.GetField(value.ToString()).GetCustomAttributes(typeof(StringValueAttribute), false) as StringValueAttribute[];
                    if (attrs.Length > 0)
                    {
                        _stringValues.Add(value, attrs[0]);
                        output = attrs[0].Value;
                    }
                }

                return output;
            }


            /// <summary> Parses the supplied enum and string value to find an associated enum value (case sensitive).
            /// 
            /// </summary>
            /// <param name="type">Type of enum
            /// 
            /// </param>
            /// <param name="stringValue">String value to parse
            /// 
            /// </param>
            /// <returns> Enum value associated with the string value, or null if not found
            /// 
            /// </returns>
            public static object Parse(System.Type type, string stringValue)
            {
                // This overload makes the match case-sensitive.
                return Parse(type, stringValue, false);
            }

            /// <summary> Parses the supplied enum and string value to find an associated enum value.
            /// 
            /// </summary>
            /// <param name="type">Type of enum
            /// 
            /// </param>
            /// <param name="stringValue">String value to parse
            /// 
            /// </param>
            /// <param name="ignoreCase">Denotes whether to conduct a case-insensitive match on the supplied string value
            /// 
            /// </param>
            /// <returns> Enum value associated with the string value, or null if not found
            /// 
            /// </returns>
            public static object Parse(System.Type type, string stringValue, bool ignoreCase)
            {
                // Scans the fields in GetFields order and returns the first member whose attribute
                // text compares equal, as a boxed value of the enum. It returns null when none
                // does. With ignoreCase true, "none" matches a member marked "None".
                object output = null;
                string enumStringValue = null;

                if (!type.IsEnum)
                    throw new System.ArgumentException(
                        string.Format("Supplied type must be an Enum.  Type was {0}", type.ToString()));

                // Look for our string value associated with fields in this enum
                foreach (System.Reflection.FieldInfo fi in type.GetFields())
                {
                    // Check for our custom attribute
                    StringValueAttribute[] attrs = fi.GetCustomAttributes(typeof(StringValueAttribute), false) as StringValueAttribute[];
                    if (attrs.Length > 0)
                        enumStringValue = attrs[0].Value;

                    // Check for equality then select actual enum value.
                    if (string.Compare(enumStringValue, stringValue, ignoreCase) == 0)
                    {
                        // Enum.Parse on the field name turns the matched field into a value of the
                        // enum type.
                        output = System.Enum.Parse(type, fi.Name);
                        break;
                    }
                }

                return output;
            }

            /// <summary>
            /// Return the existence of the given string value within the enum.
            /// </summary>
            /// <param name="stringValue">String value.
            /// 
            /// </param>
            /// <returns> Existence of the string value.
            /// 
            /// </returns>
            public static bool IsStringDefined(System.Type enumType, string stringValue)
            {
                // The static forms take the enum type on each call instead of the one given to the
                // constructor, and otherwise behave like the instance forms.
                return Parse(enumType, stringValue) != null;
            }

            /// <summary>
            /// Return the existence of the given string value within the enum.
            /// </summary>
            /// <param name="stringValue">String value.</param>
            /// <param name="ignoreCase">Denotes whether to conduct a case-insentive match on the supplied string value</param>
            /// <returns> Existence of the string value.
            /// 
            /// </returns>
            public static bool IsStringDefined(System.Type enumType, string stringValue, bool ignoreCase)
            {
                return Parse(enumType, stringValue, ignoreCase) != null;
            }
        }

        /// <summary>
        /// Holds one read-only string set at construction. StringEnum reads it through Value by
        /// reflection.
        /// </summary>
        public class StringValueAttribute : System.Attribute
        {
            private string _value;

            public StringValueAttribute(string value)
            {
                _value = value;
            }

            public string Value
            {
                get { return _value; }
            }
        }

        /// <summary>
        /// The members carry explicit values from 5 down to 2, with texts that StringEnum reads. No
        /// member has the value 0 or 1.
        /// </summary>
        public enum regcodes
        {
            [StringValueAttribute("None")]
            vn = 5,
            [StringValueAttribute("UABsAGEAdABpAG4AdQBtAA==")]
            v4 = 4,
            [StringValueAttribute("UAByAG8A")]
            v3 = 3,
            [StringValueAttribute("UwB0AGEAcgB0AGUAcgA=")]
            v2 = 2,

        }

        #endregion




        /// <summary>
        /// Values run from 1 to 11 with no member for 0, so the enum's default value of 0 matches
        /// no name.
        /// </summary>
        public enum resolutionEnum
        {
            _640x480 = 1,
            _800x600 = 2,
            _1024x768 = 3,
            _1280x800 = 4,
            _1280x1024 = 5,
            _1440x900 = 6,
            _1680x1050 = 7,
            _1920x1080 = 8,
            _1920x1200 = 9,
            _2048x1536 = 10,
            _2560x1600 = 11

        }

        /// <summary>
        /// Returns the full path of an image file in the given folder, or null. Blank and missing
        /// folders are checked before any file access, so neither throws.
        /// </summary>
        public static string ReturnFirstPhotoInFolder(string folderName)
        {
            //Directory Info PathName

            if(!string.IsNullOrWhiteSpace(folderName) && Directory.Exists(folderName)){
            var directoryInfo = new DirectoryInfo(folderName);
            // Only the folder's top level is searched. Names are lower-cased before matching, so
            // "A.JPG" counts, but a ".tif" name does not. The first match in enumeration order
            // wins, and that order is whatever the file system returns, not a sorted one.
            var photosPath = directoryInfo.EnumerateFiles()
                                .Select(f => f.Name)
                                .Where(s => s.ToLower().EndsWith(".jpg") || s.ToLower().EndsWith(".png") || s.ToLower().EndsWith(".jpeg")
                                 || s.ToLower().EndsWith(".bmp")|| s.ToLower().EndsWith(".gif")|| s.ToLower().EndsWith(".tiff"))
                                .FirstOrDefault();


            if (photosPath != null)
                return Path.Combine(directoryInfo.FullName, photosPath);
            }
            // This is reached for a blank or missing folder and for a folder with no matching
            // file.
            return null;

        }

    }
}
