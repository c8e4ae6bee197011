/*
 * Four work-mode migration outcomes, numbered implicitly from 0 in declared order.
 */
namespace PrintManager.Model
{
    public enum WorkModeMigrationResult
    {
        AlreadySet,
        Migrated,
        Skipped,
        Failed
    }
}
