/*
 * Holds one static FrmMain reference that other code can set and read.
 */
namespace PrintManager
{
    public class MianParam
    {
        public static FrmMain frmMain;
    }
}
