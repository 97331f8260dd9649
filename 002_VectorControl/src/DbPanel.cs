using System.Windows.Forms;

namespace VectorControl
{
    public class DbPanel : Panel
    {
        /// <summary>
        /// Панель с двойной буферизацией
        /// </summary>
        public DbPanel()
        {
            // Double buffering reduces flicker when the panel is redrawn.
            this.DoubleBuffered = true; //Включение двойной буферизации вывода
        }
    }
}
