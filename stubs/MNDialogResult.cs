// Stand-in for the native Android popup plug-in: the answer to a dialog.
public enum MNDialogResult
{
    YES,
}
