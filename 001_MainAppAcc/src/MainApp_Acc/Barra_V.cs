/*
 * A ProgressBar whose native window is created with style bit 4 added, keeping all base styles.
 */
using System.Windows.Forms;

public class Barra_V : ProgressBar
{
    protected override CreateParams CreateParams
    {
        get
        {
            CreateParams parameters = base.CreateParams;
            parameters.Style |= 4;
            return parameters;
        }
    }
}
