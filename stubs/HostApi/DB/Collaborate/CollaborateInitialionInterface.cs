// Stand-in for the host's CollaborateInitialionInterface.

namespace Autodesk.Revit.DB.Collaborate
{
    public static class CollaborateInitialionInterface
    {
        private static bool s_flag;
        public static void setCollaborateInitialionFlag(bool flag) => s_flag = flag;
        public static bool getCollaborateInitialionFlag() => s_flag;
        public static void clearAllEditors() { }
    }
}
