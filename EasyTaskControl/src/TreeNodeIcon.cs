namespace EasyTaskControl
{
    /// <summary>
    /// Kind of a tree node, kept in its Tag (0 main, 1 group, 2 task), and the index of a task's
    /// state icon in the trees' image list (0 folder, 1 open folder, 2 BlueBol, 3 RedBol, 4 Alert,
    /// 5 check-ok).
    /// </summary>
    public enum TreeNodeIcon
    {
        Main = 0,
        Group = 1,
        Task = 2,
        Visited = 2,
        Overdue = 3,
        OverdueAlert = 4,
        Closed = 5
    }
}
