/*
 * Keeps the print-layout options (printer, paper kind, orientation, margin, layout strings, grid
 * rows and columns, and a tab index) in static fields that the whole program shares, and moves
 * them to and from the application's Settings.Default store. ReadSettings copies stored values
 * into the fields, and SaveSettings writes them back and persists them. Until ReadSettings runs,
 * the fields hold their type defaults (null, 0, false). RestoreDefaults touches only the store, so
 * ReadSettings must follow it for the fields to show the defaults. Two helpers look for image
 * files in a folder: one returns the first match's full path, and the other returns every
 * top-level match or a list holding that first one.
 */
#region using

using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CoolPrintPreview.Properties;

#endregion

namespace CoolPrintPreview
{
    public static class OptionProperties
    {
        #region Properties
        private static string printerSelected;

        private static int paperKind;
        private static bool isPortrait;
        private static string paperMargin;

        private static string layoutFullPage;
        private static string layoutMagents;
        private static string layoutContactSheet;

        /// <summary>
        /// Neither ReadSettings nor SaveSettings touches this flag, so it starts false and keeps
        /// its value only for the life of the process.
        /// </summary>
        private static bool iSPlatinum;

        public static bool IsPlatinum
        {
            get { return iSPlatinum; }
            set { iSPlatinum = value; }
        }

        public static int PaperKind
        {
            get { return paperKind; }
            set { paperKind = value; }
        }

        public static bool IsPortrait
        {
            get { return isPortrait; }
            set { isPortrait = value; }
        }

        public static string PaperMargin
        {
            get { return paperMargin; }
            set { paperMargin = value; }
        }

        public static string LayoutFullPage
        {
            get { return layoutFullPage; }
            set { layoutFullPage = value; }
        }

        public static string LayoutMagents
        {
            get { return layoutMagents; }
            set { layoutMagents = value; }
        }

        public static string LayoutContactSheet
        {
            get { return layoutContactSheet; }
            set { layoutContactSheet = value; }
        }

        public static string PrinterSelected
        {
            get { return printerSelected; }
            set { printerSelected = value; }
        }

        public static byte PrintColumns
        {
            get { return printColumns; }
            set { printColumns = value; }
        }

        public static byte PrintRows
        {
            get { return printRows; }
            set { printRows = value; }
        }

        public static byte PrintTabSelectedIndex
        {
            get { return printTabSelectedIndex; }
            set { printTabSelectedIndex = value; }
        }

        /// <summary>
        /// Static fields without initializers start at zero whatever their position, so declaring
        /// these after their properties changes nothing. As bytes, rows and columns range from 0 to
        /// 255.
        /// </summary>
        private static byte printColumns;
        private static byte printRows;
        private static byte printTabSelectedIndex;
        private static string layoutYourDefault;

        public static string LayoutYourDefault
        {
            get { return layoutYourDefault; }
            set { layoutYourDefault = value; }
        }
        #endregion

        #region Settings
        ////////////////////////////////////////////////////////////////////////////////////////////////////////////
        public static void ReadSettings()
        {
            LayoutFullPage = Settings.Default.LayoutFullPage;
            LayoutMagents = Settings.Default.LayoutMagents;
            LayoutContactSheet = Settings.Default.LayoutContactSheet;
            LayoutYourDefault = Settings.Default.LayoutYourDefault;
            IsPortrait = Settings.Default.IsPortrait;
            PaperKind = Settings.Default.PaperKind;
            PaperMargin = Settings.Default.PaperMargin;
            PrinterSelected = Settings.Default.PrinterSelected;
            PrintColumns = Settings.Default.PrintColumns;
            PrintRows = Settings.Default.PrintRows;
            PrintTabSelectedIndex = Settings.Default.PrintTabSelectedIndex;
        }
        ////////////////////////////////////////////////////////////////////////////////////////////////////////////
        public static void RestoreDefaults()
        {
            // Reset returns the stored values to their configured defaults, and Reload refreshes
            // the in-memory settings from the store. The static fields above keep their old values
            // until ReadSettings is called.
            Settings.Default.Reset();
            Settings.Default.Reload();
        }
        ////////////////////////////////////////////////////////////////////////////////////////////////////////////
        public static void SaveSettings()
        {
            Settings.Default.LayoutMagents = LayoutMagents;
            Settings.Default.LayoutFullPage = LayoutFullPage;
            Settings.Default.LayoutContactSheet = LayoutContactSheet;
            Settings.Default.LayoutYourDefault = LayoutYourDefault;
            Settings.Default.IsPortrait = IsPortrait;
            Settings.Default.PaperKind = PaperKind;
            Settings.Default.PaperMargin = PaperMargin;
            Settings.Default.PrinterSelected = PrinterSelected;
            Settings.Default.PrintColumns = PrintColumns;
            Settings.Default.PrintRows = PrintRows;
            Settings.Default.PrintTabSelectedIndex = PrintTabSelectedIndex;
            // Without Save, the assignments above live only in memory and are lost when the
            // application exits.
            Settings.Default.Save();
        }
        #endregion

        public static string ReturnFirstPhotoInFolder(string folderName)
        {
            // A null, empty or whitespace name, or a folder that does not exist, falls through to
            // return null.
            if (!string.IsNullOrWhiteSpace(folderName) && Directory.Exists(folderName))
            {
                var dir = new DirectoryInfo(folderName);

                // Only the folder's top level is listed, by bare file name, in whatever order the
                // file system yields, so the "first" photo is not alphabetical.
                var dirfiles = from f in dir.EnumerateFiles()
                               select f.Name;

                // Lowercasing makes the match case-insensitive, so "IMG.JPG" matches. ".tif" is
                // not in this list, so a folder holding only .tif files returns null here.
                var queryMatchingFiles = from file in dirfiles
                                         where
                                         file.ToLower().EndsWith(".jpg") ||
                                         file.ToLower().EndsWith(".png") ||
                                         file.ToLower().EndsWith(".jpeg") ||
                                         file.ToLower().EndsWith(".bmp") ||
                                         file.ToLower().EndsWith(".gif") ||
                                         file.ToLower().EndsWith(".tiff")
                                         select file;

                // FirstOrDefault stops the lazy enumeration at the first match instead of reading
                // the whole folder.
                var firstOrDefault = queryMatchingFiles.FirstOrDefault();
                if (firstOrDefault != null)
                {
                    // The result is a full path built from the folder's resolved full name.
                    return Path.Combine(dir.FullName, firstOrDefault);
                }
            }
            return null;
        }

        /// <summary>
        /// With allFiles true, the result holds the full paths of every top-level image. Otherwise
        /// it holds exactly one entry from ReturnFirstPhotoInFolder, which may be null.
        /// </summary>
        public static List<string> GetImagesFromTarget(string ImagesPath, bool allFiles)
        {
            var filesFound = new List<string>();
            if (allFiles)
            {
                // No existence check is made here, so a missing folder makes Directory.GetFiles
                // throw rather than return an empty list. The returned paths begin with ImagesPath
                // as given, and the list accepts both ".tif" and ".tiff".
                filesFound.AddRange((from s in Directory.GetFiles(ImagesPath, "*.*", SearchOption.TopDirectoryOnly)
                            where s.ToLower().EndsWith(".tiff") ||
                                  s.ToLower().EndsWith(".tif") ||
                                  s.ToLower().EndsWith(".jpg") ||
                                  s.ToLower().EndsWith(".jpeg") ||
                                  s.ToLower().EndsWith(".bmp") ||
                                  s.ToLower().EndsWith(".gif") ||
                                  s.ToLower().EndsWith(".png")
                            select s));
            }
            else
            {
                // For a folder with no matching image, this adds a null, so the caller gets a list
                // of count 1 containing null rather than an empty list.
                filesFound.Add(ReturnFirstPhotoInFolder(ImagesPath));
            }
            return filesFound;
        }
    }
}
