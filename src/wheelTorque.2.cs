using System.Data.SQLite;
using System.Windows.Forms;


namespace BatchCapture
{
    public partial class wheelTorque : Form
    {
        #region Properties 


        #endregion Properties 

        #region API methods 


        #endregion API methods 
    }
}
