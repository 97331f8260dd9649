/*
 * Declares the calls a vector diagram control offers: load vectors, set grid style, add parameter
 * text lines, save a bitmap.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace VectorControl
{
    public interface ExportMethodes
    {
        void LoadVektors(List<VektorsData.Vektor> LoadedVektorsList);

        void SetkaSettings(PanelStyle.SetkaStyle Style);

        void DrawAddParameters(List<string> ParsList);

        void SaveBmp(string Path);
    }
}
