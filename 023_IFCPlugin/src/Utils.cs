/*
 * Small helpers that read a prompt text, load an assembly from the executing assembly's folder and
 * create a directory. Each reports failure with a null or false result instead of throwing.
 */
using System;
using System.IO;
using System.Reflection;
using Autodesk.AdvanceSteel.DotNetRoots.DatabaseAccess;

namespace IFCPlugin
{
    public class Utils
    {
        /// <summary>
        /// Returns the text for nPrompt, or strPrompt when the returned text contains the number
        /// itself, e.g. prompt 123 returning text containing "123". If the read throws or returns
        /// null, the result is null.
        /// </summary>
        public static string ReadPrompt(int nPrompt, string strPrompt)
        {
            string prompt = null;
            try
            {
                prompt = AstCrtlDb.Instance.readGUI_PRP(nPrompt);

                if (prompt.Contains(nPrompt.ToString()))
                {
                    // expected prompt id not found; use the original
                    prompt = strPrompt;
                }
            }
            catch (Exception)
            { }

            return prompt;
        }
        public static Assembly TryLoadAssembly(string assemblyName)
        {
            try
            {
                string currDir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                return Assembly.LoadFrom(string.Format("{0}\\{1}.dll", currDir, assemblyName));
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// True when the directory already exists or was created, and false if creating it throws.
        /// </summary>
        public static bool TryCreateDirectory(string directory)
        {
            bool ret;
            if (!Directory.Exists(directory))
            {
                try
                {
                    Directory.CreateDirectory(directory);
                    ret = true;
                }
                catch
                {
                    ret = false;
                }
            }
            else
                return true;
            return ret;
        }
    }
}
