/*
 * Adds a fixed window style bit when the progress bar's native control is created.
 */
using System.Windows.Forms;

public class Barra_V : ProgressBar
{
    protected override CreateParams CreateParams
    {
        get
        {
            CreateParams cp = base.CreateParams;

            cp.Style |= 0x04;

            return cp;
        }
    }

}
