/*
 * Base form for visualizers that stores the deserialized proxy of type T and reports errors in a
 * message box.
 */
using System.Windows.Forms;

namespace BrabeZa
{
    public class FormVisualizer<T> : Form
    {
        protected T item;

        public virtual void SetError(string msg)
        {
            MessageBox.Show(msg);
        }

        public virtual void SetDataVisualizer(T item)
        {
            this.item = item;
        }
    }
}
