/*
 * Holds one figure as an array of Coordinats segments plus display and test flags, and edits that
 * array in place or into new copies. Add and AddNormal splice a run of segments into Info.
 * DeletePartIn and DeletePartOut shrink one segment to a point while keeping its neighbours
 * joined, treating Info as a ring. Delete builds a new figure without one segment, and the two
 * Clone overloads differ in whether the copy gets its own Info array.
 */
using System;
using System.Drawing;

namespace WorkWithXRIO
{
    public class FigureInfo:ICloneable
    {
        public string NameOfFigure;
        public bool bInvert;
        public bool AutoClose;
        public Coordinats[] Info;
        public bool Closed;
        public bool Checked = true;
        public double delta;
        public double delta_percent;
        public bool active = true;
        public string Nazvanie = "";
        public string Label;
        public string Type;
        public string FaultLoop;
        public float TripTime;
        public bool dtrue_xriofalse;
        public bool napravlen;

        public FigureInfo()
        {
            // The one slot is not filled here, unlike the sized constructor, which creates every
            // Coordinats.
            Info = new Coordinats[1];
            Closed = true;
        }

        public FigureInfo(int j)
        {
            Info = new Coordinats[j];
            Closed = true;
            for (int i = 0; i < j; i++)
            {
                Info[i] = new Coordinats();
            } 
        }

        /// <summary>
        /// The passed figure is ignored and overwritten; the result is a memberwise copy with its
        /// own Info array, so resizing or reassigning slots of the copy leaves this figure's array
        /// alone.
        /// </summary>
        public object Clone(FigureInfo Previous)
        {
            Previous = (FigureInfo)this.MemberwiseClone();
            Previous.Info = (Coordinats[])Info.Clone();
            return Previous;
        }
        /// <summary>
        /// Memberwise copy only: the copy and this figure share the same Info array.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }

        /// <summary>
        /// Replaces the segment at start with all of novii, so Info grows by novii.Length - 1; e.g.
        /// 4 segments, 3 new, start 1 gives 6: old 0, new 0..2, old 2..3.
        /// </summary>
        public void Add(Coordinats[] novii, int start)
        {
            Coordinats[] kopyar = (Coordinats[])Info.Clone();
            Info = new Coordinats[Info.Length + novii.Length-1];
            for (int i = 0; i < Info.Length; i++)
            {
                if (i < start)
                {
                    Info[i] = kopyar[i];
                }
                if (i > start + novii.Length - 1)
                {
                    Info[i] = kopyar[i - novii.Length + 1];
                }
                if (i >= start && i < start + novii.Length)
                {
                    Info[i] = novii[i - start];
                }
            }
        }

        /// <summary>
        /// Inserts novii before the segment at start without replacing any; e.g. 4 segments, 3 new,
        /// start 1 gives 7: old 0, new 0..2, old 1..3.
        /// </summary>
        public void AddNormal(Coordinats[] novii, int start)
        {
            Coordinats[] kopyar = (Coordinats[])Info.Clone();
            Info = new Coordinats[Info.Length + novii.Length];
            int j = 0;
            int k = 0;
            for (int i = 0; i < start; i++)
            {
                Info[i] = kopyar[j];
                j++;
            }
            for (int i = start; i < start + novii.Length; i++)
            {
                Info[i] = novii[k];
                k++;
            }
            for (int i = start + novii.Length; i < Info.Length; i++)
            {
                Info[i] = kopyar[j];
                j++;
            }  
        }
        /// <summary>
        /// Collapses segment del_index to the point perex in its out coordinates and moves the
        /// previous segment's end and the next segment's begin there, wrapping around at both ends
        /// of Info.
        /// </summary>
        public void DeletePartIn(int del_index,PointF perex)
        {
            int i_prev;
            if (del_index != 0)
                i_prev = del_index - 1;
            else
                i_prev = Info.Length - 1;
            int i_next;
            if (del_index != Info.Length - 1)
                i_next = del_index + 1;
            else
                i_next = 0;
            Info[del_index].endYout = Info[del_index].begYout = perex.Y;
            Info[del_index].endXout = Info[del_index].begXout = perex.X;
            Info[i_prev].endYout = perex.Y;
            Info[i_prev].endXout = perex.X;
            Info[i_next].begYout = perex.Y;
            Info[i_next].begXout = perex.X;
        }
        /// <summary>
        /// Same as DeletePartIn, but on the in coordinates.
        /// </summary>
        public void DeletePartOut(int del_index, PointF perex)
        {
            int i_prev;
            if (del_index != 0)
                i_prev = del_index - 1;
            else
                i_prev = Info.Length - 1;
            int i_next;
            if (del_index != Info.Length - 1)
                i_next = del_index + 1;
            else
                i_next = 0;
            Info[del_index].endYin = Info[del_index].begYin = perex.Y;
            Info[del_index].endXin = Info[del_index].begXin = perex.X;
            Info[i_prev].endYin = perex.Y;
            Info[i_prev].endXin = perex.X;
            Info[i_next].begYin = perex.Y;
            Info[i_next].begXin = perex.X;
        }
        public FigureInfo Delete(int index)
        {
            FigureInfo fi1 = new FigureInfo();
            // Клонируем для получения точной копии
            fi1 = (FigureInfo)Clone(fi1);
            // The result keeps only delta and napravlen; other fields take their defaults. index
            // must lie within Info for the copy loop to fit the shorter array.
            FigureInfo fi_n = new FigureInfo(fi1.Info.Length - 1);
            fi_n.delta=fi1.delta;
            fi_n.napravlen=fi1.napravlen;
            int j=0;
            for (int i = 0; i < fi1.Info.Length; i++)
            {
                if (i != index)
                {
                    fi_n.Info[j] = (Coordinats)fi1.Info[i].Clone();
                    j++;
                }
            }
            return fi_n;
        }
    }
}
