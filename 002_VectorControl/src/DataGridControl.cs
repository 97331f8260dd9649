/*
 * Fills a three-column DataGridView with sections of vector data, one after another in the order
 * the caller gives: polar values, Cartesian values, power, and symmetrical components. All methods
 * share static state. RowToWriteIndex is the next row to write; FillTheTable resets it, and each
 * header row and data row advances it. CalcedVectList collects the vectors of whichever section
 * matches the static ViewType. Headers and polar or Cartesian rows are written into rows the grid
 * already has, while the power and symmetrical sections enlarge RowCount by the rows they add.
 * Angles are shown in degrees with their sign flipped, and the nested Account class computes the
 * symmetrical components.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Numerics;
namespace VectorControl
{
    public class DataGridControl
    {
        static bool first = true;
        /// <summary>
        /// Next grid row to write. Each header and data row moves it on by one, so the sections
        /// stack in the order they are written.
        /// </summary>
        static int RowToWriteIndex = 0;
        /// <summary>
        /// Holds the vectors of the section chosen by ViewType from the last fill. That is a new
        /// list of the input vectors for the polar or Cartesian view, the computed S values for the
        /// power view, or the computed components for the symmetrical view.
        /// </summary>
        public static List<VektorsData.Vektor> CalcedVectList = new List<VektorsData.Vektor>(); 
        /// <summary>
        /// Each value selects the header captions in SetTheHeaders and the block that FillTheTable
        /// writes.
        /// </summary>
        public enum FillDataType
        {
            symmetrical,
            moshnost,
            linear,
            phase
        }
        /// <summary>
        /// Decides only which section's vectors end up in CalcedVectList; it does not limit which
        /// sections are drawn.
        /// </summary>
        public static FillDataType ViewType = FillDataType.phase;

        /// <summary>
        /// Заполняет таблицу указаными векторными данными
        /// </summary>
        /// <param name="VektList">векторный список</param> 
        /// <param name="FillType">Список заполняемых типов данных</param>
        public static void FillTable(List<VektorsData.Vektor> VektList, DataGridView dgv, List<FillDataType> FillType, int RowsCount)
        {
            SetTheTable(dgv);
            // Rows are rebuilt only when the count differs, so a refill with the same count
            // overwrites cells in place. Because the power and symmetrical sections grow the grid
            // past RowsCount, the next call with the same RowsCount sees a mismatch and clears the
            // grid.
            if (dgv.RowCount != RowsCount)
            {
                dgv.Rows.Clear();
                if (RowsCount != 0) dgv.Rows.Add(RowsCount);
            }
            FillTheTable(VektList, dgv, FillType);
        }

        /// <summary>
        /// Фунция заполняет таблицу указанной информацией
        /// </summary>
        /// <param name="VectorsList">Вектора для вывода</param>
        /// <param name="dgv">Куда выводим</param>
        /// <param name="FillType">Способ вывода <see cref="FillDataType"/></param>
        public static void FillTheTable(List<VektorsData.Vektor> VectorsList, DataGridView dgv, List<FillDataType> FillType)
        {
            // Each call starts at row 0 and drops the previous calculated vectors, even when
            // VectorsList is null and nothing is written.
            RowToWriteIndex = 0;
            CalcedVectList.Clear(); 
            if (VectorsList != null)
            {
                // Every section is one header row plus its data rows. For example, four vectors
                // with FillType {phase, linear} use row 0 (header), rows 1–4, row 5 (header) and
                // rows 6–9, so the grid needs 10 rows beforehand.
                for(int t = 0; t< FillType.Count;t++)
                {
                    //fill polar
                    if (FillDataType.phase == FillType[t])
                    {
                        SetTheHeaders(dgv, FillType[t]);
                        // Moves past the header row just written, so the data starts on the next
                        // row.
                        RowToWriteIndex++;
                        for (int i = 0; i < VectorsList.Count; i++)
                        {
                            dgv[0, i + RowToWriteIndex].Value = VectorsList[i].name;
                            // Column 1 holds the magnitude and column 2 the angle in degrees with
                            // its sign flipped, so a stored phase of π/6 shows as -30.
                            dgv[1, i + RowToWriteIndex].Value = VectorsList[i].NormComplex.Magnitude;
                            dgv[2, i + RowToWriteIndex].Value = FromRadianToGradus((float)VectorsList[i].NormComplex.Phase);
                        }
                        RowToWriteIndex += VectorsList.Count;
                        // ToList builds a new list, so CalcedVectList is replaced here rather than
                        // appended to.
                        if (ViewType == FillDataType.phase) CalcedVectList = VectorsList.ToList();
                    }

                    //fill Lineary
                    if (FillDataType.linear == FillType[t])
                    {
                        SetTheHeaders(dgv, FillType[t]);
                        RowToWriteIndex++;
                        for (int i = 0; i < VectorsList.Count; i++)
                        {
                            dgv[0, i + RowToWriteIndex].Value = VectorsList[i].name;
                            dgv[1, i + RowToWriteIndex].Value = VectorsList[i].NormComplex.Real;
                            // Angles are stored clockwise, so Y is shown with its sign flipped like the phase.
                            dgv[2, i + RowToWriteIndex].Value = -VectorsList[i].NormComplex.Imaginary;

                        }
                        RowToWriteIndex += VectorsList.Count;
                        if (ViewType == FillDataType.linear) CalcedVectList = VectorsList.ToList();
                    }

                    //fill Mosh
                    if (FillDataType.moshnost == FillType[t])
                    {
                        SetTheHeaders(dgv, FillType[t]);
                        RowToWriteIndex++;
                        // Unlike the polar and Cartesian blocks, the power and symmetrical helpers
                        // advance RowToWriteIndex themselves and grow the grid as they go.
                        CalcFillMosh(VectorsList, dgv);
                    }

                    //fill Symmetrical
                    if ( FillDataType.symmetrical == FillType[t])
                    {
                        SetTheHeaders(dgv, FillType[t]);
                        RowToWriteIndex++;
                        CalcSymmetrical(VectorsList, dgv);
                       
                    }

                }
            }
        }

        /// <summary>
        /// Выполняет расчет симметрических составляющих
        /// </summary>
        /// <param name="VektList"></param>
        /// <param name="dgv"></param>
        private static void CalcSymmetrical(List<VektorsData.Vektor> VektList, DataGridView dgv)
        {
            // Each stream (PotokId) is handled on its own. Within a stream, currents and voltages
            // are sorted by SignalId, which fixes both the phase order and the row labels.
            var GroupedVect = VektList.GroupBy(a => a.PotokId).ToList();
            foreach (var g in GroupedVect)
            {
                //onlyI
                var vektI = (from a in g where a.VektorType == VektorsData.Vektor.type.I select a).ToList();
                if (vektI.Count() > 0) vektI = (from a in vektI orderby a.SignalId select a).ToList();
                //OnlyU
                var vektU = (from a in g where a.VektorType == VektorsData.Vektor.type.U select a).ToList();
                if (vektU.Count() > 0) vektU = (from a in vektU orderby a.SignalId select a).ToList();

                //I Calc
                if (vektI != null && vektI.Count > 2)
                {
                    // Three rows are added, one each for the positive, negative and zero sequence,
                    // before they are written.
                    dgv.RowCount += 3;
                    var IList = GetSymmetrical(vektI);

                    for (int i = 0; i < 3; i++)
                    {
                        // Result i is labelled from the i-th sorted vector. With current SignalIds
                        // 0, 1 and 2 in stream 1, the rows read I1_1, I2_1 and I0_1, matching
                        // SymCompValues' order of positive, negative and zero.
                        FillTableRow(vektI, i, IList[i], dgv);
                    }

                }

                //U CALC
                if (vektU != null && vektU.Count > 2)
                {
                    dgv.RowCount += 3;
                    var UList = GetSymmetrical(vektU);

                    for (int i = 0; i < 3; i++)
                    {
                        // Voltages with SignalIds 3, 4 and 5 map the same way, to U1, U2 and U0.
                        FillTableRow(vektU, i, UList[i], dgv);
                    }
                }

            }
        }

        /// <summary>
        /// Writes one symmetrical-component row at RowToWriteIndex and then advances it. The cells
        /// hold values rounded to 3 decimals, but the vector collected for CalcedVectList keeps the
        /// unrounded result.
        /// </summary>
        private static void FillTableRow(List<VektorsData.Vektor> VL, int ind, Complex res, DataGridView dgv)
        {
            var rtw = RowToWriteIndex;
            string TransName = GetConvertSignalName(VL[ind]);
            AddToCalcedIfSymmetrical(res, TransName, VL[ind].VektorType);
           
            dgv[0, rtw].Value = TransName;

            var bufMag = Math.Round(res.Magnitude, 3);
            var bufPhase = Math.Round(FromRadianToGradus((float)res.Phase), 3);

            dgv[1, rtw].Value = bufMag;

            // A magnitude that rounds to 0 gets its phase cell set to 0 rather than whatever angle
            // the tiny remainder has.
            if (bufMag == 0) bufPhase = 0;

            dgv[2, rtw].Value = bufPhase;
            RowToWriteIndex++;
        }

        /// <summary>
        /// Collects only in the symmetrical view. The new vector carries the label, the type and
        /// the value; its other fields keep their defaults.
        /// </summary>
        private static void AddToCalcedIfSymmetrical(Complex c, string TransName, VektorsData.Vektor.type vt)
        {
            if (ViewType == FillDataType.symmetrical)
            {
                VektorsData.Vektor v = new VektorsData.Vektor();
                v.VektorType = vt;
                v.name = TransName;
                v.NormComplex = c;
                CalcedVectList.Add(v);
            }
        }

        /// <summary>
        /// Builds the label from a type letter, a sequence digit and the stream. SignalId 0 or 3
        /// gives 1, 1 or 4 gives 2, and 2 or 5 gives 0, so a voltage with SignalId 4 in stream 2
        /// yields U2_2. Other types add no letter, and other ids add no digit.
        /// </summary>
        private static string GetConvertSignalName(VektorsData.Vektor v)
        {
            string TransName = "";
            switch (v.VektorType)
            {
                case VektorsData.Vektor.type.I:
                    TransName = "I";
                    break;
                case VektorsData.Vektor.type.U:
                    TransName = "U";
                    break;
            }

            switch (v.SignalId)
            {
                case 0:
                    TransName += "1";
                    break;
                case 1:
                    TransName += "2";
                    break;
                case 2:
                    TransName += "0";
                    break;
                case 3:
                    TransName += "1";
                    break;
                case 4:
                    TransName += "2";
                    break;
                case 5:
                    TransName += "0";
                    break;
            }
            TransName += "_" + v.PotokId;

            return TransName;
        }

        /// <summary>
        /// Takes the first vector whose name contains a, b or c (case-sensitive) as phase A, B or
        /// C. First throws InvalidOperationException when no name contains that letter.
        /// </summary>
        private static Complex[] GetSymmetrical(List<VektorsData.Vektor> VL)
        {
            var VA = VL.Where(a => a.name.Contains("a")).ToList();
            var VB = VL.Where(a => a.name.Contains("b")).ToList();
            var VC = VL.Where(a => a.name.Contains("c")).ToList();

            return Account.SymCompValues(new Complex[] { VA.First().NormComplex, VB.First().NormComplex, VC.First().NormComplex });
        }


        /// <summary>
        /// Заполнение необходимых ток, напряжение, мошность P,Q, S
        /// </summary>
        /// <param name="VektList">Список векторов</param>
        /// <param name="dgv">Таблица для заполнения</param>
        private static void  CalcFillMosh(List<VektorsData.Vektor> VektList,DataGridView dgv)
        {
            // Runs only for a non-empty list. The S rows for every stream come first, then all P
            // rows, then all Q rows.
            if (VektList.Count > 0)
            {
                CalcFillS(VektList, dgv); //не убирать !!! алгоритм записи информации о сигналах S и соблюдения очереди зависит от этой строчки
                CalcFillP(VektList, dgv);
                CalcFillQ(VektList, dgv);
            }
        }

        /// <summary>
        /// Only S values reach CalcedVectList in the power view; P and Q are written to the grid
        /// but not collected.
        /// </summary>
        private static void AddToCalcedIfPower(Complex c, string TransName)
        {
            if (ViewType == FillDataType.moshnost)
            {
                VektorsData.Vektor v = new VektorsData.Vektor();
                v.name = TransName;
                v.NormComplex = c;
                CalcedVectList.Add(v);
            }
        }
        
        /// <summary>
        /// Computes apparent power for each stream as U times the conjugate of I, pairing the i-th
        /// voltage with the i-th current after both are sorted by SignalId.
        /// </summary>
        private static void CalcFillS(List<VektorsData.Vektor> VektList, DataGridView dgv)
        {
            var GroupedVect = VektList.GroupBy(a => a.PotokId).ToList();
            foreach (var g in GroupedVect)
            {
                //onlyI
                var vektI = (from a in g where a.VektorType == VektorsData.Vektor.type.I select a).ToList();
                if (vektI.Count() > 0) vektI = (from a in vektI orderby a.SignalId select a).ToList();
                //OnlyU
                var vektU = (from a in g where a.VektorType == VektorsData.Vektor.type.U select a).ToList();
                if (vektU.Count() > 0) vektU = (from a in vektU orderby a.SignalId select a).ToList();

                //Calc
                if ( vektI != null && vektU != null)
                {
                    // Only the smaller count is used.
                    int uCount = vektU.Count();
                    int iCount = vektI.Count();
                    if (uCount > 0 && iCount > 0)
                    {
                        int lenght = Math.Min(uCount, iCount);
                        if (lenght > 0)
                        {
                            // Rows are added before writing so that RowToWriteIndex stays inside
                            // the grid. For example, three voltages and two currents add two rows.
                            dgv.RowCount += lenght;

                            for (int i = 0; i < lenght; i++)
                            {
                                //*на сам расчет
                                var S = vektU[i].NormComplex * Complex.Conjugate(vektI[i].NormComplex);
                                // GetPhaseLetter takes SignalId + 1, so SignalId 0 becomes "a"; ids of 4 or
                                // more become "n" or "x".
                                string TransName = "S" + GetPhaseLetter(vektI[i].SignalId + 1) + "_" + vektI[i].PotokId.ToString();
                                AddToCalcedIfPower(S, TransName);

                                // The row shows |S| and its angle with the sign flipped. U=100∠30°
                                // and I=2∠0° as stored give 200 and -30.
                                dgv[0, RowToWriteIndex].Value = TransName;
                                dgv[1, RowToWriteIndex].Value = S.Magnitude;
                                dgv[2, RowToWriteIndex].Value = FromRadianToGradus((float)S.Phase);
                                RowToWriteIndex++;
                            }
                        }
                    }
                }

            }

        }

        /// <summary>
        /// Writes the active power of each U/I pair per stream. Rows are lettered by their position
        /// in the pairing (a, b, c, n, then x), not by SignalId as the S rows are, and column 2 is
        /// left untouched.
        /// </summary>
        private static void CalcFillP(List<VektorsData.Vektor> VektList, DataGridView dgv)
        {
            var GroupedVect = VektList.GroupBy(a => a.PotokId).ToList();
            foreach (var g in GroupedVect)
            {
                //onlyI
                var vektI = (from a in g where a.VektorType == VektorsData.Vektor.type.I select a).ToList();
                if (vektI.Count() > 0) vektI = (from a in vektI orderby a.SignalId select a).ToList();
                //OnlyU
                var vektU = (from a in g where a.VektorType == VektorsData.Vektor.type.U select a).ToList();
                if (vektU.Count() > 0) vektU = (from a in vektU orderby a.SignalId select a).ToList();

                //Calc
                if (vektU != null && vektI != null)
                {
                    // The phase difference inside MakeToZeroIparaU is phi_U minus phi_I.
                    var pList = MakeToZeroIparaU(vektU, vektI);
                    // The stream id is read from the group's first element, which carries the
                    // grouping key.
                    string potok = g.First().PotokId.ToString();
                    int index = 1;

                    // Adds one row per pair, and none when the stream lacks either currents or
                    // voltages.
                    dgv.RowCount += pList.Count;
                    
                    foreach (var p in pList)
                    {
                        string TransName = "P" + GetPhaseLetter(index) + "_" + potok;
                        dgv[0, RowToWriteIndex].Value = TransName;
                        dgv[1, RowToWriteIndex].Value = p.Real;
                       RowToWriteIndex++;
                        index++;
                    }
                }
            }
        }

        /// <summary>
        /// Uses the same pairing and lettering as CalcFillP. Because CalcFillMosh calls it last,
        /// its rows follow all P rows.
        /// </summary>
        private static void CalcFillQ(List<VektorsData.Vektor> VektList, DataGridView dgv)
        {
            var GroupedVect = VektList.GroupBy(a => a.PotokId).ToList();
            foreach (var g in GroupedVect)
            {
                //onlyI
                var vektI = (from a in g where a.VektorType == VektorsData.Vektor.type.I select a).ToList();
                if (vektI.Count() > 0) vektI = (from a in vektI orderby a.SignalId select a).ToList();
                //OnlyU
                var vektU = (from a in g where a.VektorType == VektorsData.Vektor.type.U select a).ToList();
                if (vektU.Count() > 0) vektU = (from a in vektU orderby a.SignalId select a).ToList();

                //Calc
                if (vektI != null && vektU != null)
                {
                    var pList = MakeToZeroIparaU(vektU, vektI);
                    string potok = g.First().PotokId.ToString();
                    int index = 1;

                    dgv.RowCount += pList.Count;

                    foreach (var p in pList)
                    {
                        string TransName = "Q" + GetPhaseLetter(index) + "_" + potok;
                        dgv[0, RowToWriteIndex].Value = TransName;
                        dgv[1, RowToWriteIndex].Value = -p.Imaginary;
                        RowToWriteIndex++;
                        index++;
                    }
                }
            }
        }

        /// <summary>
        /// The product is built as |U|·|I| at angle (first phase minus second phase), so Real gives
        /// P = UI·cos and Imaginary gives UI·sin, which is shown with its sign flipped as Q, like
        /// the angles. For example, U=100∠30° and I=2∠0° as stored give P≈173.2 and Q=-100.
        /// </summary>
        private static List<Complex> MakeToZeroIparaU(List<VektorsData.Vektor> vektU, List<VektorsData.Vektor> vektI)
        {
            // Pairs the two lists by index up to the shorter length, so an empty list yields an
            // empty result.
            var count = Math.Min(vektU.Count, vektI.Count);
            List<Complex> PList = new List<Complex>();

            for (int i = 0; i < count; i++)
            {
                // The current's magnitude is placed at the angle between voltage and current, and
                // the next line scales it by the voltage magnitude. The product equals U·conj(I),
                // the same value CalcFillS computes.
                var E1S = Complex.FromPolarCoordinates(vektI[i].NormComplex.Magnitude, vektU[i].NormComplex.Phase - vektI[i].NormComplex.Phase);
                var ii = Complex.FromPolarCoordinates(vektU[i].NormComplex.Magnitude, 0);
                PList.Add(E1S * ii);

            }
            return PList;
        }

        /// <summary>
        /// Maps 1–4 to a, b, c and n; 0, negative values and anything above 4 give x.
        /// </summary>
        private static string GetPhaseLetter(int i)
        {
            if (i == 1) return "a";
            if (i == 2) return "b";
            if (i == 3) return "c";
            if (i == 4) return "n";
            return "x";
        }

        /// <summary>
        /// Converts to degrees, negates the result and rounds it to 4 decimals. For example, -π/2
        /// becomes 90 and π becomes -180.
        /// </summary>
        private static float FromRadianToGradus(float radian)
        {
            return (float)(Math.Round(-(float)(radian * (180 / Math.PI)), 4));
        }

        /// <summary>
        /// A plain conversion without the sign flip, so it does not undo FromRadianToGradus: 90
        /// gives π/2, which that method shows as -90.
        /// </summary>
        private static float FromGradusToRadian(float gradus)
        {
            return (float)(gradus * Math.PI / 180d);
        }

        /// <summary>
        /// Adds PlusPhase degrees to the stored angle. Rotating 1∠0 by 90 stores π/2, which the
        /// grid shows as -90, so positive values turn the displayed angle the opposite way.
        /// </summary>
        public static Complex RotateVektor(Complex c, float PlusPhase)
        {
            return Complex.FromPolarCoordinates(c.Magnitude, c.Phase + FromGradusToRadian(PlusPhase));
        }

        /// <summary>
        /// Returns the current vectors in input order, followed by the voltage vectors; vectors of
        /// any other type are left out.
        /// </summary>
        private static List<VektorsData.Vektor> GetSameList(List<VektorsData.Vektor> ListElems)
        {
            List<VektorsData.Vektor> ListElemsID = new List<VektorsData.Vektor>();
            for (int i = 0; i < ListElems.Count; i++)
            {
                if (ListElems[i].VektorType == VektorsData.Vektor.type.I)
                {
                    ListElemsID.Add(ListElems[i]);
                }
            }
            for (int i = 0; i < ListElems.Count; i++)
            {
                if (ListElems[i].VektorType == VektorsData.Vektor.type.U)
                {
                    ListElemsID.Add(ListElems[i]);
                }
            }

            return ListElemsID;
        }

        public static void SetTheTable(DataGridView dgv)
        {
            // The three columns are the label, then magnitude, X or P/Q, then angle or Y.
            dgv.ColumnCount = 3;
        }

        /// <summary>
        /// Writes the section's localized captions into the existing row at RowToWriteIndex with a
        /// light gray background. The caller advances the index afterwards.
        /// </summary>
        public static void SetTheHeaders(DataGridView dgv, FillDataType type)
        {
            int rw = RowToWriteIndex;
            if (rw != -1)
            switch (type)
            {
                case FillDataType.linear:
                        dgv[0, rw].Value = Resources.VectorControlLocalization.DataGridControl.Decart.GetValue(null);
                        dgv[0, rw].Style.BackColor = System.Drawing.Color.LightGray;
                        dgv[1, rw].Value = Resources.VectorControlLocalization.DataGridControl.X.GetValue(null);
                        dgv[1, rw].Style.BackColor = System.Drawing.Color.LightGray;
                        dgv[2, rw].Value = Resources.VectorControlLocalization.DataGridControl.Y.GetValue(null);
                        dgv[2, rw].Style.BackColor = System.Drawing.Color.LightGray;
                    break;

                case FillDataType.phase:
                        dgv[0, rw].Value = Resources.VectorControlLocalization.DataGridControl.Polar.GetValue(null);
                        dgv[0, rw].Style.BackColor = System.Drawing.Color.LightGray;
                        dgv[1, rw].Value = Resources.VectorControlLocalization.DataGridControl.Value.GetValue(null);
                        dgv[1, rw].Style.BackColor = System.Drawing.Color.LightGray;
                        dgv[2, rw].Value = Resources.VectorControlLocalization.DataGridControl.Phase.GetValue(null);
                        dgv[2, rw].Style.BackColor = System.Drawing.Color.LightGray;

                    break;

                case FillDataType.symmetrical:
                        dgv[0, rw].Value = Resources.VectorControlLocalization.DataGridControl.Symmetry.GetValue(null);
                        dgv[0, rw].Style.BackColor = System.Drawing.Color.LightGray;
                        dgv[1, rw].Value = Resources.VectorControlLocalization.DataGridControl.Value.GetValue(null);
                        dgv[1, rw].Style.BackColor = System.Drawing.Color.LightGray;
                        dgv[2, rw].Value = Resources.VectorControlLocalization.DataGridControl.Phase.GetValue(null);
                        dgv[2, rw].Style.BackColor = System.Drawing.Color.LightGray;
                    
                    break;

                case FillDataType.moshnost:
                        dgv[0, rw].Value = Resources.VectorControlLocalization.DataGridControl.Power.GetValue(null);
                        dgv[0, rw].Style.BackColor = System.Drawing.Color.LightGray;
                        dgv[1, rw].Value = Resources.VectorControlLocalization.DataGridControl.Value.GetValue(null);
                        dgv[1, rw].Style.BackColor = System.Drawing.Color.LightGray;
                        dgv[2, rw].Value = Resources.VectorControlLocalization.DataGridControl.Phase.GetValue(null);
                        dgv[2, rw].Style.BackColor = System.Drawing.Color.LightGray;

                    break;
            }
        }

        /// <summary>
        /// Расчетный блок. Описывает стандартные формулы для дальнейшего использования
        /// </summary>
        public static class Account
        {
            #region Доп. расчеты
            /// <summary>
            /// Degree and radian conversions without the sign flip used for display.
            /// </summary>
            public static double GtoR(double angle)
            {
                return angle * Math.PI / 180;
            }
            public static double RtoG(double angle)
            {
                return angle * 180 / Math.PI;
            }
            #endregion

            #region Структура расчетов
            /// <summary>
            /// a is the unit rotation by 120° and a2 the rotation by 240°; they are the operators
            /// of the symmetrical-component transform.
            /// </summary>
            public static Complex a = Complex.Exp(Complex.ImaginaryOne * 2 * Math.PI / 3);
            public static Complex a2 = Complex.Exp(Complex.ImaginaryOne * 4 * Math.PI / 3);

            /// <summary>
            /// 0 - прямая, 1 - обратная, 2 - нуливая 
            /// </summary>
            public static Complex[] SymCompValues(Complex[] phaseValues)
            {
                // Any exception, such as one from a null phaseValues array, is turned into three
                // zero components.
                try
                {
                    Complex[] symvalues = new Complex[3];

                    // Fewer than three inputs return three zeros, and elements after the third are
                    // ignored.
                    if (phaseValues.Length < 3)
                        return symvalues;

                    // Stored phases A=1∠0°, B=1∠120° and C=1∠240° (shown as 0, -120 and 120) give
                    // a positive component of 1 and negative and zero components of 0. Swapping B
                    // and C gives only a negative component of 1.
                    symvalues[2] = (phaseValues[0] + phaseValues[1] + phaseValues[2]) / 3; //A0 - нулевая
                    symvalues[0] = (phaseValues[0] + phaseValues[1] * a2 + phaseValues[2] * a) / 3; //A1 - прямая
                    symvalues[1] = (phaseValues[0] + phaseValues[1] * a + phaseValues[2] * a2) / 3; //A2 - обратная
                    return symvalues;
                }
                catch
                {
                    return new Complex[3];
                }
            }

            #endregion
        }

    }
}
