/*
 * Wraps the native objctrl.dll functions that add, update and delete protected directories,
 * processes and uncontrolled paths, and turns the native file lists into managed string lists.
 * Each list getter takes a native list handle and passes it to MarshalFileList, which copies the
 * entries and then frees the list, so callers only ever see managed strings.
 */
using System;
using System.Collections.Generic;

using System.Runtime.InteropServices;

namespace Mirevo.RemoteManager.WebUnChange
{
    class ObjOperHelper
    {

        /// <summary>
        /// Every import marshals .NET strings as ANSI in the system code page and hands the native
        /// int result back unchanged.
        /// </summary>
        [DllImport(("objctrl.dll"), EntryPoint = "OnAddDirectory", CharSet = CharSet.Ansi)]
        public static extern int OnAddDirectory(string _PassStr,string filePath);

        [DllImport(("objctrl.dll"), EntryPoint = "OnUpdate", CharSet = CharSet.Ansi)]
        public static extern int OnUpdate(string _oldPassStr, string _newPassStr, string _filePathObj);

        [DllImport(("objctrl.dll"), EntryPoint = "OnDelete", CharSet = CharSet.Ansi)]
        public static extern int OnDelete(string _PassStr, string _filePathObj);

        [DllImport(("objctrl.dll"), EntryPoint = "OnAddProcess", CharSet = CharSet.Ansi)]
        public static extern int OnAddProcess(string _PassStr, string _processPath);

        /// <summary>
        /// Unlike OnDelete and OnButtonDelete, this call takes the process path before the password
        /// string, so callers must pass arguments in that order.
        /// </summary>
        [DllImport(("objctrl.dll"), EntryPoint = "OnPaDelete", CharSet = CharSet.Ansi)]
        public static extern int OnPaDelete(string _processPath, string _PassStr);

        [DllImport(("objctrl.dll"), EntryPoint = "OnNoCtrlAdd", CharSet = CharSet.Ansi)]
        public static extern int OnNoCtrlAdd(string _filePath);

        [DllImport(("objctrl.dll"), EntryPoint = "OnNoCtrlDel", CharSet = CharSet.Ansi)]
        public static extern int OnNoCtrlDel(string _filePathObj);

        [DllImport(("objctrl.dll"), EntryPoint = "OnUpdateobjButton", CharSet = CharSet.Ansi)]
        public static extern int OnUpdateobjButton(int objType, string _PassStr, string _filePathObj,string _filePath);

        [DllImport(("objctrl.dll"), EntryPoint = "OnButtonDelete", CharSet = CharSet.Ansi)]
        public static extern int OnButtonDelete(string _PassStr, string _filePathObj);

        /// <summary>
        /// These three list functions return a native handle that must go through MarshalFileList,
        /// which frees it; calling them directly would leave the list unfreed.
        /// </summary>
        [DllImport(("objctrl.dll"), EntryPoint = "AddGetFileList", CharSet = CharSet.Ansi)]
        private static extern IntPtr AddGetFileList();

        [DllImport(("objctrl.dll"), EntryPoint = "AddGetNoCtrlFileList", CharSet = CharSet.Ansi)]
        private static extern IntPtr AddGetNoCtrlFileList();

        [DllImport(("objctrl.dll"), EntryPoint = "AddGetPAFileList", CharSet = CharSet.Ansi)]
        private static extern IntPtr AddGetPAFileList();

        [DllImport(("objctrl.dll"), EntryPoint = "GetFileListSize", CharSet = CharSet.Ansi)]
        private static extern int GetFileListSize(IntPtr filelist);

        /// <summary>
        /// The returned ANSI string belongs to the list, which FreeFileList frees, so it is copied and not freed here.
        /// </summary>
        [DllImport(("objctrl.dll"), EntryPoint = "GetFileInFileList", CharSet = CharSet.Ansi)]
        private static extern IntPtr GetFileInFileList(IntPtr filelist, int index);

        [DllImport(("objctrl.dll"), EntryPoint = "FreeFileList", CharSet = CharSet.Ansi)]
        private static extern int FreeFileList(IntPtr filelist);


        /// <summary>
        /// The returned list is a managed copy, so it stays valid after the native list is
        /// released.
        /// </summary>
        public static List<string> GetControlObj()
        {
            IntPtr realVariablePtr = AddGetFileList();
            List<string> values = MarshalFileList(realVariablePtr);

            return values;
        }

        public static List<string> GetunControlObj()
        {
            IntPtr realVariablePtr = AddGetNoCtrlFileList();
            List<string> values = MarshalFileList(realVariablePtr);

            return values;
        }

        public static List<string> GetProcess()
        {
            IntPtr realVariablePtr = AddGetPAFileList();
            List<string> values = MarshalFileList(realVariablePtr);

            return values;
        }

        private static List<string> MarshalFileList(IntPtr fileList)
        {
            List<string> values = new List<string>();
            // The count drives the loop, so a count of zero or below gives an empty list, and the
            // handle is still freed below.
            int numVars = GetFileListSize(fileList);
            for (int i = 0; i < numVars; i++)
            {
                // If an entry pointer is IntPtr.Zero, PtrToStringAnsi returns null and a null
                // element is added.
                string value = Marshal.PtrToStringAnsi(GetFileInFileList(fileList, i));
                values.Add(value);
            }
            // Freeing comes only after every entry is copied, and FreeFileList's return value is
            // ignored.
            FreeFileList(fileList);
            return values;
        }
    }
}
