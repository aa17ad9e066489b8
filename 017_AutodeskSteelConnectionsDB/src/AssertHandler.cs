/*
 * Implements IAssertHnd so that assertion messages reach Revit's in-house debug info. Messages are
 * posted only while error messages are enabled in SteelDwgSettingsManager, and a failure while
 * posting is reported through SCAssert instead.
 */
using System;
using Autodesk.AdvanceSteel.DevUtilities;

namespace Autodesk.SteelConnectionsDB
{
    internal class AssertHandler : IAssertHnd
    {
        /// <summary>
        /// Static, so it is shared by all handler instances; it is incremented once for each post
        /// attempt and passed along with the message.
        /// </summary>
        static int DummyCounter;

        public void Assert(String strMessage, String strFile, uint nLine)
        {
            // Check if user notification is enabled.
            if (!SteelDwgSettingsManager.Instance.EnableErrorMessages)
                return;

            try
            {
                Autodesk.Revit.ApplicationServices.Application.PostInHouseDbgInfo(
                    "SteelConnectionsCore: " + strMessage + " on Actual line: " + nLine, "SteelCore",
                    DateTime.Now.ToShortTimeString(), DummyCounter++, strFile);
            }
            catch (Exception e)
            {
                SCAssert.Assert(false, e);
            }
        }

    }
}
