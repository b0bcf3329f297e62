/*
 * Tree view button actions, numbered explicitly from Up (0) to DoubleClick (7).
 */
namespace BatchCapture.Controls
{
    public enum TreeViewButtonEvents
    {
        Up =0,
        Down = 1,
        Promote = 2,
        Demote = 3,
        edit = 4,
        delete = 5,
        Selected = 6,
        DoubleClick = 7
    }
}
