/*
 * Draws a polar vector diagram onto a caller-supplied Graphics: a two-tone filled disc, a dashed
 * grid, an outer circle, axes and degree labels, then arrows from the centre and arrows between
 * any two points. Every drawing method paints onto the shared CurrentGraphics field and returns
 * it. CreateRound appends a pie to an existing path, so several wedges or circles build up in one
 * path before a single fill or draw. Arrow angles are in degrees counterclockwise on screen; sines
 * are subtracted from Y because screen Y grows downward.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
namespace VektorDiagramm
{
	/// <summary>
	/// Векторная диаграмма
	/// </summary>
	internal class GraphicsCreator
	{
		/// <summary>
		/// The target surface for every drawing call; this class never disposes it.
		/// </summary>
		public Graphics CurrentGraphics;

		public GraphicsCreator(Graphics graphics)
		{
			CurrentGraphics = graphics;
		}

		/// <summary>
		/// Создает векторную диаграмму
		/// </summary>
		/// <param name="centr">Центр диаграммы</param>
		/// <param name="roundColor">Цвет внешнего контура</param>
		/// <param name="backColor">Цвет фона</param>
		/// <param name="setkaColor">Цвет сетки</param>
		/// <param name="osColor">Цвет осей</param>
		/// <param name="setkavisible">Видна ли сетка</param>
		/// <param name="smallRoundBackColor">Цвет внутренней области</param>
		/// <param name="bigRoundBackColor">Цвет внешней области</param>
		/// <param name="anglesColor">Цвет подписей углов</param>
		/// <returns>Готовый Graphics</returns>
		public Graphics VektorDiagramm(PointF centr, Color roundColor, Color backColor, Color setkaColor, Color osColor, bool setkavisible, Color smallRoundBackColor, Color bigRoundBackColor,Color anglesColor)
		{
			#region Подготовка ручек и кистей
			Font drawFont = new Font("Times New Roman", 8, System.Drawing.FontStyle.Bold);
			// With the centre at half the client size, the smaller half fits the disc to the
			// shorter side, and 0.97 leaves a margin; for example, centre (200,150) gives a radius
			// of 150*0.97=145.5.
			float radius= Math.Min(centr.X,centr.Y);
			radius *= 0.97f;

			GraphicsPath gp = new GraphicsPath();
			gp =  CreateRound(centr.X,centr.Y,radius,gp,0,360);
			using (SolidBrush br = new SolidBrush(bigRoundBackColor)) CurrentGraphics.FillPath(br ,gp); 

			gp.Dispose();
			gp = new GraphicsPath();
			// Filling a 70% disc over the full one leaves an outer ring in bigRoundBackColor.
			gp =  CreateRound(centr.X,centr.Y,radius*0.7f,gp,0,360);
			using (SolidBrush br = new SolidBrush(smallRoundBackColor)) CurrentGraphics.FillPath(br ,gp); 

			
			Pen pn = new Pen(setkaColor,1);
			pn.DashStyle=DashStyle.Dash;
			pn.DashCap=DashCap.Round;
			pn.DashPattern=new float[] {4,4,4,4};

			#endregion
			#region Секторы
			// The path is not reset here, so besides these four 30° wedges it still holds the 0.7
			// disc, which the dashed pen also outlines; GDI+ pie angles run clockwise from the
			// positive X axis.
			gp = CreateRound(centr.X,centr.Y,radius,gp,30,30);
			gp = CreateRound(centr.X,centr.Y,radius,gp,120,30);
			gp = CreateRound(centr.X,centr.Y,radius,gp,210,30);
			gp = CreateRound(centr.X,centr.Y,radius,gp,300,30);

			if (setkavisible) CurrentGraphics.DrawPath(pn,gp);
			#endregion
			#region Штриховые круги
			gp.Dispose();
			gp = new GraphicsPath();
			// A 360° pie is a full circle, so these three calls add dashed rings at 0.5, 0.3 and
			// 0.1 of the radius.
			gp =  CreateRound(centr.X,centr.Y,radius*0.5f,gp,0,360);

			gp =  CreateRound(centr.X,centr.Y,radius*0.3f,gp,0,360);

			gp =  CreateRound(centr.X,centr.Y,radius*0.1f,gp,0,360);


			if (setkavisible) CurrentGraphics.DrawPath(pn,gp);

			#endregion
			#region Сетка
			gp.Dispose();
			gp = new GraphicsPath();
			gp = CreateRound(centr.X,centr.Y,radius,gp,0,360);
			
			using (Pen rpn = new Pen(roundColor,1)) CurrentGraphics.DrawPath(rpn,gp);
			#endregion
			#region осевые
			gp.Dispose();
			gp = new GraphicsPath();
			// CloseFigure ends the horizontal axis so the vertical line starts a new figure
			// instead of being joined to it by a connecting segment.
			gp.AddLine(centr.X-radius,centr.Y,centr.X+radius,centr.Y);
			gp.CloseFigure();
			gp.AddLine(centr.X,centr.Y-radius,centr.X,centr.Y+radius);
			using (Pen opn = new Pen(osColor,1)) CurrentGraphics.DrawPath(opn,gp);
			gp.Dispose();
			pn.Dispose();
			#endregion

			#region Подписи
			using (SolidBrush ab = new SolidBrush(anglesColor))
			{
				// The pixel offsets pull each label inward from its axis end; "0°" sits 16 px left
				// of the right edge and 13 px above the axis.
				CurrentGraphics.DrawString("0°",drawFont,ab,centr.X+radius-16,centr.Y-13);
				CurrentGraphics.DrawString("180°",drawFont,ab,centr.X-radius,centr.Y-13);
				CurrentGraphics.DrawString("90°",drawFont,ab,centr.X-22,centr.Y-radius);
				CurrentGraphics.DrawString("270°",drawFont,ab,centr.X-29,centr.Y+radius-16);
			}
			drawFont.Dispose();
			#endregion
			return CurrentGraphics;
		}
		/// <summary>
		/// Дорисовывает сектор
		/// </summary>
		/// <param name="cx">Центр по X</param>
		/// <param name="cy">Центр по Y</param>
		/// <param name="r">Радиус</param>
		/// <param name="gp">ПЕРЕДАТЬ СУЩЕСТВУЮЩИЙ!</param>
		/// <param name="startangle">Угол начала</param>
		/// <param name="sweepAngle">Угол развертки</param>
		/// <returns>Контур с добавленным сектором</returns>
		private GraphicsPath CreateRound(float cx,float cy,float r,GraphicsPath gp,float startangle,float sweepAngle)
		{
			// The circle's bounding square is built from the centre and radius, and the same path
			// instance is returned with the pie appended.
			gp.AddPie(cx-r, cy-r, 2*r, 2*r,startangle,sweepAngle);
			return gp;
		}

		/// <summary>
		/// Создает стрелку диаграммы с подписью
		/// </summary>
		/// <param name="centr">Центр диаграммы</param>
		/// <param name="dlina">Длина стрелки</param>
		/// <param name="norm_angle">Угол стрелки</param>
		/// <param name="podpis">Подпись</param>
		/// <param name="cvet">Цвет стрелки</param>
		/// <param name="w">Толщина линий на диаграмме</param>
		/// <param name="DistLabels">Расставлять подписи от края в индивидуальном порядке и добавлять "ножки"</param>
		/// <param name="LabelRegion">Расположение подписи, будет изменено и возвращено</param>
		/// <returns></returns>
		public Graphics CreateStrelka(PointF centr,float dlina,float norm_angle,string podpis,Color cvet,Int32 w,bool DistLabels,ref RectangleF LabelRegion)
		{
			Font drawFont = new Font(FontFamily.GenericSansSerif,9, System.Drawing.FontStyle.Bold);
			GraphicsPath gp = new GraphicsPath();
			bool zeroLength=false;
			if (dlina==0) zeroLength=true;
			dlina-=15;
			if (dlina<13) dlina = 13f;
			// The tip is pulled 15 px in, but to no less than 13, and the shaft stops 13 px before
			// it, where the arrowhead takes over; dlina 100 gives tip 85 and shaft 72.
			gp.AddLine(centr.X,centr.Y,centr.X+(float)((dlina-13)*Math.Cos(norm_angle *0.017453292519943295)),centr.Y-(float)((dlina-13)*Math.Sin(norm_angle *0.017453292519943295)));
			// Any exception while drawing is caught and ignored, so the font and path below are
			// still disposed and the graphics returned.
			try{
				using (Pen pn = new Pen(cvet,w)) CurrentGraphics.DrawPath(pn,gp);
				// A nonzero short length is raised to 15 so its head and label are drawn; a length
				// of 0 ends at 13 and draws only the clamped shaft.
				if (dlina<15&&dlina>0&&!zeroLength) dlina=15;
				// A radius-15 wedge centred on the tip opens back toward the centre: -norm_angle
				// is the arrow's clockwise screen angle, so 170..190 relative to it points
				// backward, and it is widened by w.
				gp = CreateRound(centr.X+(float)(dlina*Math.Cos(norm_angle *0.017453292519943295)),centr.Y-(float)(dlina*Math.Sin(norm_angle *0.017453292519943295)),15,gp,-norm_angle+170-w/2,20+w);
				if (dlina>=15) using (SolidBrush br = new SolidBrush(cvet)) CurrentGraphics.FillPath(br,gp);
				float labelShiftY=0;
				float labelShiftX=0;
				// The loop adds 360 at least once until the angle is non-negative. A label in the
				// upper half is shifted up 12 px and one in the left half shifted left 20 px; at
				// 135° both apply.
				do{ norm_angle+=360; }while (norm_angle<0);
				if (norm_angle%360<180 && norm_angle%360>0)labelShiftY=12;
				if (norm_angle%360 <270 && norm_angle%360 >90)labelShiftX=10+10;
				
				if (dlina>=15)
				{ 
					// Without DistLabels, or while LabelRegion is still at the origin, a 30x15 box
					// is placed at the tip and passed back through ref. Otherwise the caller's box
					// is kept, and a thin leader line is drawn from the shaft end to the box point
					// (X+15, Y+15).
					if ((!DistLabels || (LabelRegion.X==0 && LabelRegion.Y==0)))
					{
						LabelRegion = new RectangleF(centr.X+(float)(dlina*Math.Cos(norm_angle *0.017453292519943295))-labelShiftX,centr.Y-(float)(dlina*Math.Sin(norm_angle *0.017453292519943295))-labelShiftY,30,15);
					}
					else
					{ 
						using (Pen pn = new Pen(cvet,1)) CurrentGraphics.DrawLine(pn,centr.X+(float)((dlina-13)*Math.Cos(norm_angle *0.017453292519943295)),centr.Y-(float)((dlina-13)*Math.Sin(norm_angle *0.017453292519943295)),LabelRegion.X+15,LabelRegion.Y+15);
					}
					using (SolidBrush br = new SolidBrush(cvet)) CurrentGraphics.DrawString(podpis,drawFont,br,LabelRegion);
					}
			}
			catch{}
			drawFont.Dispose();
			gp.Dispose();
			return CurrentGraphics;
		}

		/// <summary>
		/// Создает скошенную стрелку на графике
		/// </summary>
		/// <param name="StartPoint">Начальная точка</param>
		/// <param name="EndPoint">Конечная точка</param>
		/// <param name="Label">Подпись</param>
		/// <returns></returns>
		public Graphics CreateComplexStrelka(PointF StartPoint,PointF EndPoint,string Label)
		{
			GraphicsPath gp = new GraphicsPath();
			gp.AddLine(StartPoint,EndPoint);
			using (Pen pn = new Pen(Color.Blue,2)) CurrentGraphics.DrawPath(pn,gp);

			// The wedge spans ±15° around the direction from EndPoint back to StartPoint, so it
			// forms the arrowhead.
			float Norm_angle=(float)GetAngle(StartPoint,EndPoint);
			gp = CreateRound(EndPoint.X,EndPoint.Y,15,gp,Norm_angle-15,30);
			using (SolidBrush br = new SolidBrush(Color.Blue)) CurrentGraphics.FillPath(br,gp);
			gp.Dispose();
			return CurrentGraphics;
		}

		/// <summary>
		/// Возвращает угол наклона линии между двух точек
		/// </summary>
		/// <param name="StartPoint">Начальная точка</param>
		/// <param name="EndPoint">Конечная точка</param>
		/// <returns>угол</returns>
		private double GetAngle(PointF StartPoint, PointF EndPoint)
		{
						// Nudging equal coordinates makes the comparisons below strict; a
						// left-to-right horizontal line then takes the else branch and gets 180.
						if (StartPoint.X==EndPoint.X) EndPoint.X+=0.000001f;
						if (StartPoint.Y==EndPoint.Y) EndPoint.Y+=0.000001f;
			// 57.2957... is 180/π; this gives a base angle of 0..90 that the branches below map
			// into the quadrant pointing from EndPoint back to StartPoint. A line from (0,0) down
			// to (0,10) gives 90, then 270, which is up in clockwise screen degrees.
			double Angle = 57.29577951308232 * Math.Atan2(Math.Abs(StartPoint.Y-EndPoint.Y), Math.Abs(StartPoint.X-EndPoint.X));

						if (StartPoint.Y>EndPoint.Y)
						{
							if (!(StartPoint.X>EndPoint.X))
								Angle=180-Angle;
						}
						else
						{
							if (StartPoint.X>EndPoint.X)
								Angle=360-Angle;
							else
								Angle=180+Angle;
						}
			return Angle;
		}
	}




}
