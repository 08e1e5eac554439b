/*
 * Declares parameterless delegates for preparing and finishing a restore.
 */
namespace RestoreGalnomex.View
{
    public delegate void PrepareForRestore();
    public delegate void Finished();
    
}
