using System.Collections.Generic;
using System.Linq;
using System.Drawing;

namespace VectorControl
{
    public class PanelStyle
    {
        public PanelStyle()
        {
        }

        public class SetkaStyle
        {
            /// <summary>
            /// Static, so changing it affects the list size of every SetkaStyle created later.
            /// </summary>
            public static int SetkaMeridiansCount = 3;
          
            public float TextParamsLeft = 0f;
            //Фоновые цвета
            public List<Color> BackMeridiansColor = new Color[SetkaMeridiansCount].ToList();             //Цвета фона меридиана (начиная с 0 
            public Color RightPanelBackColor = Color.LightGray;           //Цвет фона правой панели.
            public Color LeftPanelBackColor = Color.White;                 //Цвет фона левой панели с текстом.
            public bool TrackVisible = true;                               // видимость слайдера масштабирования (верхнего)
            public float MkoefScroll = 1;                                  // Коэффициент скорости движения скролла

            //Разрыв стола
            public float PanelSplitKoef = 0;

            //Информация о меридианах -----------------------------------
            public int ShriftSize = 7;                                  //размер шрифтов углов сетки
            public bool AnglesLabelsVisible = true;       //показывать углы
            public bool MeridiansVisible = true;         //Показывать сетку
            public bool LinesVisible = true;             //Показывать прямые
            public bool VektorsLabelsVisible = true;     //показывать векторы
            //Styles -------------------------                       
            public Pen LinesPen = new Pen(Color.Black, 1);
            /// <summary>
            /// The font and pen are GDI objects created per instance and never disposed here.
            /// </summary>
            public Font FontNames = new Font("Times New Roman" , 9 , FontStyle.Regular);

            public SetkaStyle()
            {
                // The defaults are set only when there are at least three meridian slots; with a
                // smaller count, every color stays empty.
                if (BackMeridiansColor.Count > 2)
                {
                    BackMeridiansColor[0] = Color.WhiteSmoke;
                    BackMeridiansColor[1] = Color.LightGray;
                    BackMeridiansColor[2] = Color.Lavender;
                }
            }
        }
    }
}
