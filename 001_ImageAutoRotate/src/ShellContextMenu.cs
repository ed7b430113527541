using System;
using Microsoft.Win32;
using System.Windows.Forms;
using System.Security.Principal;
using System.Security.AccessControl;
using System.Security.Permissions;


namespace ImageAutoRotate
{
    /// <summary>
    /// Adds or removes an Explorer context-menu entry on folders under HKEY_CLASSES_ROOT. Writing
    /// there usually needs administrator rights.
    /// </summary>
    class ShellContextMenu
    {
        const string MenuName = @"Folder\shell\DigitalImageAutoRotate & Edit";
        const string Command = @"Folder\shell\DigitalImageAutoRotate & Edit\command";

        /// <summary>
        /// The permission demand runs in the constructor, so a caller without registry write
        /// permission fails here with a SecurityException before any key is touched.
        /// </summary>
        public ShellContextMenu()
        {
            CheckSecurity();
        }


        /// <summary>
        /// "name" is the menu caption and "path" is the command line Explorer runs. The path should
        /// include the executable and a placeholder for the folder. Nothing is written if the menu
        /// key already exists, so an existing entry is never updated.
        /// </summary>
        public void AddContextMenu(string name, string path)
        {
            RegistryKey menuKey = null;
            RegistryKey commandKey = null;


            try
            {

                // The key is opened read-only only to test whether it exists. Creation below uses
                // a separate writable handle.
                menuKey = Registry.ClassesRoot.OpenSubKey(MenuName, false);
                if (menuKey == null)
                {
                    //Create the new Context Menu entry
                    menuKey = Registry.ClassesRoot.CreateSubKey(MenuName);
                    if (menuKey != null)
                        menuKey.SetValue("", name);

                    //Create the command sub-key - launches the application (and passes the folder as a parameter)
                    commandKey = Registry.ClassesRoot.CreateSubKey(Command);
                    if (commandKey != null)
                        commandKey.SetValue("", path);
                }
            }
            catch (Exception e)
            {
                // Errors such as access denied are shown to the user rather than rethrown, so
                // callers cannot tell that the entry was not added.
                MessageBox.Show(e.ToString());
            }
            finally // Close are sub-keys
            {
                if (menuKey != null)
                    menuKey.Close();
                if (commandKey != null)
                    commandKey.Close();
            }
        }

        public void RemoveContextMenu(string name, string path)
        {
            //name is not used here
            try
            {
                // The command subkey has to be deleted before its parent, because DeleteSubKey
                // throws when the key still has children.
                RegistryKey oKey = Registry.ClassesRoot.OpenSubKey(Command);
                if (oKey != null)
                {
                    // The handle is closed before deleting. The open was only an existence check,
                    // so DeleteSubKey does not throw on a missing key.
                    oKey.Close();
                    // It is a sub-sub key so does not need recursion
                    Registry.ClassesRoot.DeleteSubKey(Command);

                }

                //Check to see if the menu existed - if not the Delete bits may take a while
                oKey = Registry.ClassesRoot.OpenSubKey(MenuName);
                if (oKey != null)
                {
                    oKey.Close();
                    Registry.ClassesRoot.DeleteSubKey(MenuName);

                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString());
            }

        }

        /// <summary>
        /// Declares the two exact HKEY_CLASSES_ROOT paths this class writes. Demand checks
        /// code-access permission only, not Windows ACLs, so writes can still fail with access
        /// denied.
        /// </summary>
        private void CheckSecurity()
        {
            RegistryPermission perm = new RegistryPermission(RegistryPermissionAccess.Write, @"HKEY_CLASSES_ROOT\Folder\shell\DigitalImageAutoRotate & Edit");
            perm.AddPathList(RegistryPermissionAccess.Write, @"HKEY_CLASSES_ROOT\Folder\shell\DigitalImageAutoRotate & Edit\command");
            perm.Demand();
        }

    }
}
