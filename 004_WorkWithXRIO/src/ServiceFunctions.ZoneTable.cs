/*
 * Turns the text in each zone table row's "Settings" cell into a ZoneInfo with one FI entry per
 * row, and draws the coordinate background that zones are shown on. ReadZones picks a parser from
 * the first word of the cell. It then reads a leading word, cuts that word and its value out of
 * the cell itself, and writes the value into a Coordinats element or into the row's FI entry. When
 * the row is done, it puts the original cell text back. GENERICSHAPE rows get one element per LINE
 * or ARC word (at least one), while MHOSHAPE and LENSTOMATOSHAPE rows fill a single element.
 * PaintCoordinateGrid paints a hatched background, a grid and two scroll-shifted axes, Reverse
 * swaps a figure's start and end points, and HowPart sorts an angle in degrees into a quadrant
 * code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Linq;

// Класс для функций, работающих с таблицей зон.
namespace WorkWithXRIO
{
    public partial class ServiceFunctions
    {
        //Зачитывание таблицы зон.
        public ZoneInfo ReadZones(DataGridView ZoneTable)
        {
            //Будет хранить в себе слова из строки с настрйоками зоны
            string strWord = "";

            //По факту строка с настройками зоны
            string strCounter = "";

            //Счётчик для перебора по зоне.
            int iCounter = 0;

            //Счётчик для хранения кол-ва фигур с в зоне.
            int iCounterFigure = 0;

            //Счётчик для прохождения по стркои с настройками для фигуры.
            int iCounterForFigure = 0;

            //Будет хранить в себе слова из строки с настрйоками зоны
            string bufStr = "";

            //Хранит выделенное слово из строки с настройками зоны
            string strNowWord = "";

            //Сохраняю в нём настройки зоны
            string BufStr = "";

            //В нём будет хранится информация о всех зонах
            ZoneInfo ZoneInform = new ZoneInfo(ZoneTable.RowCount);

            //Будет хранится информация о всех фигурах конкретной зоны
            Coordinats[] mas = new Coordinats[1];

            //Страх и ужас, но это надо пройти.
            while (ZoneTable.RowCount != iCounter)
            {
                // Keep the untouched text, because every branch below eats the cell from the front
                // and the copy is written back after parsing. A null cell value makes ToString
                // throw here, which ends the whole read, not just this row.
                strCounter = ZoneTable.Rows[iCounter].Cells["Settings"].Value.ToString();
                // Reset for every row so that elements filled for the previous row are never
                // handed to this one.
                mas = new Coordinats[1];


                //Выделяетс первое слово в строке
                switch (ReadWord(ZoneTable.Rows[iCounter].Cells["Settings"].Value.ToString(), " ").Trim())
                {
                    //В случае с Дженериком заходит в этот каейс
                    case "GENERICSHAPE":
                        // The name is stored first. Then the keyword is cut from the cell so that
                        // every later read starts at the first setting. The shape keywords are
                        // matched exactly and in upper case, so a row starting with "genericshape"
                        // matches no case.
                        ZoneInform.FI[iCounter].NameOfFigure = "GENERICSHAPE";
                        ZoneTable.Rows[iCounter].Cells["Settings"].Value =
                            ZoneTable.Rows[iCounter].Cells["Settings"].Value.ToString().Remove(0,
                            "GENERICSHAPE".Length).Trim();

                        // Both counters restart for each GENERICSHAPE row. iCounterFigure becomes
                        // the array size, and iCounterForFigure is the index of the figure
                        // currently being filled.
                        iCounterFigure = 0;
                        iCounterForFigure = 0;
                        // The counting pass works on a copy, so the cell stays intact for the real
                        // parse that follows.
                        BufStr = ZoneTable.Rows[iCounter].Cells["Settings"].Value.ToString().Trim();

                        //Вычисление кол-ва фигур
                        while (BufStr.Length > 0)
                        {
                            // Each pass takes one leading word from the copy. Only exact
                            // upper-case LINE and ARC are counted: "INVERT true LINE REFPOINT_X 1
                            // ARC RADIUS 2" gives iCounterFigure 2.
                            bufStr = ReadWord(BufStr, " ");
                            // Keys and values are not told apart here, so a LINE or ARC word
                            // anywhere in the text adds to the count.
                            if (bufStr == "LINE" || bufStr == "ARC")
                            {
                                iCounterFigure++;
                            }
                            // Cutting bufStr.Length characters and then trimming relies on
                            // ReadWord's result being the text's leading word. The loop ends once
                            // the copy is empty.
                            BufStr = BufStr.Remove(0, bufStr.Length).Trim();
                        }

                        BufStr = "";
                        bufStr = "";

                        // One element per counted figure. A generic shape with no LINE or ARC
                        // still gets a single element, the same size the other shapes use.
                        if (iCounterFigure > 0)
                        {
                            mas = new Coordinats[iCounterFigure];
                        }
                        else
                        {
                            mas = new Coordinats[1];
                        }


                        // The main pass runs until the trimmed cell is empty. Every branch of the
                        // switch below shortens the cell, and that is what lets this loop end.
                        while (ZoneTable.Rows[iCounter].Cells["Settings"].Value.ToString().Trim().Length > 0)
                        {
                            //Обработка универсальных настроек
                                BufStr = ReadWord(ZoneTable.Rows[iCounter].Cells["Settings"].Value.ToString().Trim(), " ");
                                // The leading word is matched exactly. INVERT and AUTOCLOSE set
                                // flags for the whole zone, LINE and ARC each open the next
                                // figure, and anything else is dropped.
                                switch (BufStr)
                                {
                                    case "INVERT":
                                        // INVERT: the key is cut first, so the next ReadWord
                                        // returns its value.
                                        ZoneTable.Rows[iCounter].Cells["Settings"].Value =
                                            ZoneTable.Rows[iCounter].Cells["Settings"].Value.ToString().Remove(0,
                                            "INVERT".Length).Trim();
                                        // The value word is read and then cut as well. A key at
                                        // the very end of the cell reads whatever ReadWord yields
                                        // for the remaining text.
                                        strNowWord = ReadWord(ZoneTable.Rows[iCounter].Cells["Settings"].Value.ToString().Trim()
                                                                                , " ");

                                        ZoneTable.Rows[iCounter].Cells["Settings"].Value =
                                        ZoneTable.Rows[iCounter].Cells["Settings"].Value.ToString().Remove(0,
                                        strNowWord.Length).Trim();

                                        // Only "true", in any letter case, sets bInvert. "1",
                                        // "yes" or a missing value all clear it.
                                        if (strNowWord.ToLower() == "true")
                                            ZoneInform.FI[iCounter].bInvert = true;
                                        else
                                            ZoneInform.FI[iCounter].bInvert = false;
                                        break;
                                    // AUTOCLOSE is parsed exactly like INVERT (key, then value,
                                    // then a case-insensitive "true" test), but it writes
                                    // AutoClose.
                                    case "AUTOCLOSE":
                                        ZoneTable.Rows[iCounter].Cells["Settings"].Value =
                                            ZoneTable.Rows[iCounter].Cells["Settings"].Value.ToString().Remove(0,
                                            "AUTOCLOSE".Length).Trim();

                                        strNowWord = ReadWord(ZoneTable.Rows[iCounter].Cells["Settings"].Value.ToString().Trim()
                                                                                , " ");
                                        ZoneTable.Rows[iCounter].Cells["Settings"].Value =
                                        ZoneTable.Rows[iCounter].Cells["Settings"].Value.ToString().Remove(0,
                                        strNowWord.Length).Trim();

                                        // Any value other than "true" in some letter case leaves
                                        // AutoClose false.
                                        if (strNowWord.ToLower() == "true")
                                            ZoneInform.FI[iCounter].AutoClose = true;
                                        else
                                            ZoneInform.FI[iCounter].AutoClose = false;
                                        break;
                                    case "LINE":
                                        strNowWord = "word";
                                        // LINE marks the current element as a line (bLineOrArc
                                        // false; the ARC branch sets true). The following
                                        // key/value pairs then go into mas[iCounterForFigure].
                                        mas[iCounterForFigure].bLineOrArc = false;
                                        ZoneTable.Rows[iCounter].Cells["Settings"].Value =
                                                ZoneTable.Rows[iCounter].Cells["Settings"].Value.ToString().Remove(0,
                                                "LINE".Length).Trim();
                                        //Вычленяется второе слово
                                        strNowWord = ReadWord(ZoneTable.Rows[iCounter].Cells["Settings"].Value.ToString().Trim()
                                             , " ").ToUpper();

                                        // The pair loop stops at the next LINE or ARC, at an empty
                                        // rest, or at any word whose lower-case form contains
                                        // "line", such as "LINE2" or "BASELINE". The stopping word
                                        // stays in the cell, so the outer switch sees it next.
                                        while (strNowWord != "LINE" && strNowWord != "ARC" && strNowWord != "" && !strNowWord.ToLower().Contains("line"))
                                        {
                                            //Проверю, не изменились ли дефалтовые настройки для зон
                                            switch (strNowWord)
                                            {
                                                // Keys are tested after ToUpper, so "refpoint_type"
                                                // matches too. The values read inside the cases are
                                                // not upper-cased.
                                                case "REFPOINT_TYPE":
                                                    ZoneTable.Rows[iCounter].Cells["Settings"].Value =
                                                        ZoneTable.Rows[iCounter].Cells["Settings"].Value.ToString().Remove(0,
                                                        "REFPOINT_TYPE".Length).Trim();
                                                    // The REFPOINT_TYPE value is compared as read. Only
                                                    // exactly "POLAR" sets bPolar, so "polar" clears it.
                                                    strNowWord = ReadWord(ZoneTable.Rows[iCounter].Cells["Settings"].Value.ToString().Trim()
                                                                                    , " ");
                                                    ZoneTable.Rows[iCounter].Cells["Settings"].Value =
                                                    ZoneTable.Rows[iCounter].Cells["Settings"].Value.ToString().Remove(0,
                                                    strNowWord.Length).Trim();

                                                    // REFPOINT_TYPE must come before this figure's
                                                    // REFPOINT values, because those cases test bPolar
                                                    // at the moment they run. If it comes after them,
                                                    // values already filed under the old setting stay
                                                    // where they are.
                                                    if (strNowWord == "POLAR")
                                                        mas[iCounterForFigure].bPolar = true;
                                                    else
                                                        mas[iCounterForFigure].bPolar = false;
                                                    break;

                                                // REFPOINT_R is stored in begX only for a non-polar
                                                // line. On a polar line the value is still cut from
                                                // the cell but is not kept.
                                                case "REFPOINT_R":
                                                    ZoneTable.Rows[iCounter].Cells["Settings"].Value =
                                                        ZoneTable.Rows[iCounter].Cells["Settings"].Value.ToString().Remove(0,
                                                        "REFPOINT_R".Length).Trim();

                                                    strNowWord = ReadWord(ZoneTable.Rows[iCounter].Cells["Settings"].Value.ToString().Trim()
                                                                                        , " ");
                                                    ZoneTable.Rows[iCounter].Cells["Settings"].Value =
                                                    ZoneTable.Rows[iCounter].Cells["Settings"].Value.ToString().Remove(0,
                                                    strNowWord.Length).Trim();

                                                    // Stores the REFPOINT_R value in begX, narrowed from
                                                    // double to float.
                                                    if (mas[iCounterForFigure].bPolar == false)
                                                        mas[iCounterForFigure].begX = (float)ConvertStrToDouble(strNowWord);
                                                    break;

                                                // REFPOINT_X goes into begY, again only when bPolar
                                                // is false.
                                                case "REFPOINT_X":
                                                    ZoneTable.Rows[iCounter].Cells["Settings"].Value =
                                                        ZoneTable.Rows[iCounter].Cells["Settings"].Value.ToString().Remove(0,
                                                        "REFPOINT_X".Length).Trim();

                                                    strNowWord = ReadWord(ZoneTable.Rows[iCounter].Cells["Settings"].Value.ToString().Trim()
                                                                                        , " ");
                                                    ZoneTable.Rows[iCounter].Cells["Settings"].Value =
                                                    ZoneTable.Rows[iCounter].Cells["Settings"].Value.ToString().Remove(0,
                                                    strNowWord.Length).Trim();

                                                    if (mas[iCounterForFigure].bPolar == false)
                                                        mas[iCounterForFigure].begY = (float)ConvertStrToDouble(strNowWord);
                                                    break;

                                                // REFPOINT_MAG goes into begX only for a polar line.
                                                // For example, "REFPOINT_TYPE POLAR REFPOINT_MAG 5
                                                // REFPOINT_ANGLE 30" leaves begX 5 and begY 30,
                                                // while the same numbers given as REFPOINT_R and
                                                // REFPOINT_X would be ignored.
                                                case "REFPOINT_MAG":
                                                    ZoneTable.Rows[iCounter].Cells["Settings"].Value =
                                                        ZoneTable.Rows[iCounter].Cells["Settings"].Value.ToString().Remove(0,
                                                        "REFPOINT_MAG".Length).Trim();

                                                    strNowWord = ReadWord(ZoneTable.Rows[iCounter].Cells["Settings"].Value.ToString().Trim()
                                                                                        , " ");
                                                    ZoneTable.Rows[iCounter].Cells["Settings"].Value =
                                                    ZoneTable.Rows[iCounter].Cells["Settings"].Value.ToString().Remove(0,
                                                    strNowWord.Length).Trim();

                                                    if (mas[iCounterForFigure].bPolar == true)
                                                        mas[iCounterForFigure].begX = (float)ConvertStrToDouble(strNowWord);
                                                    break;

                                                // REFPOINT_ANGLE goes into begY for a polar line. So
                                                // begX and begY hold either the REFPOINT_R/X pair or
                                                // the MAG/ANGLE pair, chosen by bPolar.
                                                case "REFPOINT_ANGLE":
                                                    ZoneTable.Rows[iCounter].Cells["Settings"].Value =
                                                        ZoneTable.Rows[iCounter].Cells["Settings"].Value.ToString().Remove(0,
                                                        "REFPOINT_ANGLE".Length).Trim();

                                                    strNowWord = ReadWord(ZoneTable.Rows[iCounter].Cells["Settings"].Value.ToString().Trim()
                                                                                        , " ");
                                                    ZoneTable.Rows[iCounter].Cells["Settings"].Value =
                                                    ZoneTable.Rows[iCounter].Cells["Settings"].Value.ToString().Remove(0,
                                                    strNowWord.Length).Trim();

                                                    if (mas[iCounterForFigure].bPolar == true)
                                                        mas[iCounterForFigure].begY = (float)ConvertStrToDouble(strNowWord);
                                                    break;

                                                // ANGLE is stored whatever bPolar is. A later ANGLE
                                                // for the same line overwrites an earlier one.
                                                case "ANGLE":
                                                    ZoneTable.Rows[iCounter].Cells["Settings"].Value =
                                                        ZoneTable.Rows[iCounter].Cells["Settings"].Value.ToString().Remove(0,
                                                        "ANGLE".Length).Trim();

                                                    strNowWord = ReadWord(ZoneTable.Rows[iCounter].Cells["Settings"].Value.ToString().Trim()
                                                                                        , " ");
                                                    ZoneTable.Rows[iCounter].Cells["Settings"].Value =
                                                    ZoneTable.Rows[iCounter].Cells["Settings"].Value.ToString().Remove(0,
                                                    strNowWord.Length).Trim();

                                                    mas[iCounterForFigure].Angle = (float)ConvertStrToDouble(strNowWord);
                                                    break;

                                                // INSIDE: "LEFT" in any letter case clears Incide.
                                                // Every other value, including a missing one, sets
                                                // it.
                                                case "INSIDE":
                                                    ZoneTable.Rows[iCounter].Cells["Settings"].Value =
                                                        ZoneTable.Rows[iCounter].Cells["Settings"].Value.ToString().Remove(0,
                                                        "INSIDE".Length).Trim();

                                                    strNowWord = ReadWord(ZoneTable.Rows[iCounter].Cells["Settings"].Value.ToString().Trim()
                                                                                        , " ");
                                                    ZoneTable.Rows[iCounter].Cells["Settings"].Value =
                                                    ZoneTable.Rows[iCounter].Cells["Settings"].Value.ToString().Remove(0,
                                                    strNowWord.Length).Trim();

                                                    if (strNowWord.ToUpper() == "LEFT")
                                                        mas[iCounterForFigure].Incide = false;
                                                    else
                                                        mas[iCounterForFigure].Incide = true;
                                                    break;



                                                // Unknown key: the key and the word after it are
                                                // dropped as a pair, so "COLOR RED" disappears. If
                                                // that next word is exactly "LINE", it is kept so
                                                // the next figure is not lost, and only the key
                                                // goes.
                                                default:
                                                    ZoneTable.Rows[iCounter].Cells["Settings"].Value =
                                                        ZoneTable.Rows[iCounter].Cells["Settings"].Value.ToString().Remove(0,
                                                        strNowWord.Length).Trim();
                                                    strNowWord = ReadWord(ZoneTable.Rows[iCounter].Cells["Settings"].Value.ToString().Trim()
                                                                                        , " ");
                                                    if (strNowWord != "LINE")
                                                        ZoneTable.Rows[iCounter].Cells["Settings"].Value =
                                                        ZoneTable.Rows[iCounter].Cells["Settings"].Value.ToString().Remove(0,
                                                        strNowWord.Length).Trim();
                                                    break;
                                            }
                                            // Read the next key upper-cased, both for the loop
                                            // test and for the switch on the next pass.
                                            strNowWord = ReadWord(ZoneTable.Rows[iCounter].Cells["Settings"].Value.ToString().Trim()
                                                                                , " ").ToUpper();
                                        }

                                        // This figure is finished, so the next LINE or ARC in the
                                        // outer switch fills the next element.
                                        iCounterForFigure++;
                                        break;

                                    case "ARC":
                                        strNowWord = "word";
                                        // ARC marks the element with bLineOrArc true and reads
                                        // pairs the same way as LINE, with keys upper-cased before
                                        // matching.
                                        mas[iCounterForFigure].bLineOrArc = true;
                                        ZoneTable.Rows[iCounter].Cells["Settings"].Value =
                                                ZoneTable.Rows[iCounter].Cells["Settings"].Value.ToString().Remove(0,
                                                "ARC".Length).Trim();
                                        //Вычленяется второе слово
                                        strNowWord = ReadWord(ZoneTable.Rows[iCounter].Cells["Settings"].Value.ToString().Trim()
                                             , " ").ToUpper();

                                        // Unlike the LINE loop, this one stops only at exact LINE,
                                        // ARC or an empty rest. A word such as "BASELINE" is
                                        // treated as an unknown key here.
                                        while (strNowWord != "LINE" && strNowWord != "ARC" && strNowWord != "")
                                        {
                                            //Проверю, не изменились ли дефалтовые настройки для зон
                                            switch (strNowWord)
                                            {
                                                case "REFPOINT_TYPE":
                                                    ZoneTable.Rows[iCounter].Cells["Settings"].Value =
                                                        ZoneTable.Rows[iCounter].Cells["Settings"].Value.ToString().Remove(0,
                                                        "REFPOINT_TYPE".Length).Trim();
                                                    strNowWord = ReadWord(ZoneTable.Rows[iCounter].Cells["Settings"].Value.ToString().Trim()
                                                                                    , " ");
                                                    ZoneTable.Rows[iCounter].Cells["Settings"].Value =
                                                    ZoneTable.Rows[iCounter].Cells["Settings"].Value.ToString().Remove(0,
                                                    strNowWord.Length).Trim();

                                                    // As in the LINE branch, only an exact "POLAR" value
                                                    // sets bPolar, and it must come first for the
                                                    // REFPOINT cases below to use it.
                                                    if (strNowWord == "POLAR")
                                                        mas[iCounterForFigure].bPolar = true;
                                                    else
                                                        mas[iCounterForFigure].bPolar = false;
                                                    break;

                                                case "REFPOINT_R":
                                                    ZoneTable.Rows[iCounter].Cells["Settings"].Value =
                                                        ZoneTable.Rows[iCounter].Cells["Settings"].Value.ToString().Remove(0,
                                                        "REFPOINT_R".Length).Trim();

                                                    strNowWord = ReadWord(ZoneTable.Rows[iCounter].Cells["Settings"].Value.ToString().Trim()
                                                                                        , " ");
                                                    ZoneTable.Rows[iCounter].Cells["Settings"].Value =
                                                    ZoneTable.Rows[iCounter].Cells["Settings"].Value.ToString().Remove(0,
                                                    strNowWord.Length).Trim();

                                                    // REFPOINT_R goes into begX for a non-polar arc, and
                                                    // REFPOINT_X into begY, the same as for a line.
                                                    if (mas[iCounterForFigure].bPolar == false)
                                                        mas[iCounterForFigure].begX = (float)ConvertStrToDouble(strNowWord);
                                                    break;

                                                case "REFPOINT_X":
                                                    ZoneTable.Rows[iCounter].Cells["Settings"].Value =
                                                        ZoneTable.Rows[iCounter].Cells["Settings"].Value.ToString().Remove(0,
                                                        "REFPOINT_X".Length).Trim();

                                                    strNowWord = ReadWord(ZoneTable.Rows[iCounter].Cells["Settings"].Value.ToString().Trim()
                                                                                        , " ");
                                                    ZoneTable.Rows[iCounter].Cells["Settings"].Value =
                                                    ZoneTable.Rows[iCounter].Cells["Settings"].Value.ToString().Remove(0,
                                                    strNowWord.Length).Trim();

                                                    if (mas[iCounterForFigure].bPolar == false)
                                                        mas[iCounterForFigure].begY = (float)ConvertStrToDouble(strNowWord);
                                                    break;

                                                case "REFPOINT_MAG":
                                                    ZoneTable.Rows[iCounter].Cells["Settings"].Value =
                                                        ZoneTable.Rows[iCounter].Cells["Settings"].Value.ToString().Remove(0,
                                                        "REFPOINT_MAG".Length).Trim();

                                                    strNowWord = ReadWord(ZoneTable.Rows[iCounter].Cells["Settings"].Value.ToString().Trim()
                                                                                        , " ");
                                                    ZoneTable.Rows[iCounter].Cells["Settings"].Value =
                                                    ZoneTable.Rows[iCounter].Cells["Settings"].Value.ToString().Remove(0,
                                                    strNowWord.Length).Trim();

                                                    // On a polar arc, REFPOINT_MAG is stored in begY,
                                                    // not in begX as the LINE branch does.
                                                    if (mas[iCounterForFigure].bPolar == true)
                                                        mas[iCounterForFigure].begY = (float)ConvertStrToDouble(strNowWord);
                                                    break;

                                                case "REFPOINT_ANGLE":
                                                    ZoneTable.Rows[iCounter].Cells["Settings"].Value =
                                                        ZoneTable.Rows[iCounter].Cells["Settings"].Value.ToString().Remove(0,
                                                        "REFPOINT_ANGLE".Length).Trim();

                                                    strNowWord = ReadWord(ZoneTable.Rows[iCounter].Cells["Settings"].Value.ToString().Trim()
                                                                                        , " ");
                                                    ZoneTable.Rows[iCounter].Cells["Settings"].Value =
                                                    ZoneTable.Rows[iCounter].Cells["Settings"].Value.ToString().Remove(0,
                                                    strNowWord.Length).Trim();

                                                    // On a polar arc, REFPOINT_ANGLE is stored in Angle.
                                                    // So no polar key in this branch writes begX, and a
                                                    // later ANGLE-type value can overwrite this one.
                                                    if (mas[iCounterForFigure].bPolar == true)
                                                        mas[iCounterForFigure].Angle = (float)ConvertStrToDouble(strNowWord);
                                                    break;

                                                case "RADIUS":
                                                    ZoneTable.Rows[iCounter].Cells["Settings"].Value =
                                                        ZoneTable.Rows[iCounter].Cells["Settings"].Value.ToString().Remove(0,
                                                        "RADIUS".Length).Trim();

                                                    strNowWord = ReadWord(ZoneTable.Rows[iCounter].Cells["Settings"].Value.ToString().Trim()
                                                                                        , " ");
                                                    ZoneTable.Rows[iCounter].Cells["Settings"].Value =
                                                    ZoneTable.Rows[iCounter].Cells["Settings"].Value.ToString().Remove(0,
                                                    strNowWord.Length).Trim();
                                                    // RADIUS, STARTANGLE and ENDANGLE are stored
                                                    // whatever bPolar is, each narrowed to float.
                                                    mas[iCounterForFigure].Radius = (float)ConvertStrToDouble(strNowWord);
                                                    break;

                                                case "STARTANGLE":
                                                    ZoneTable.Rows[iCounter].Cells["Settings"].Value =
                                                        ZoneTable.Rows[iCounter].Cells["Settings"].Value.ToString().Remove(0,
                                                        "STARTANGLE".Length).Trim();

                                                    strNowWord = ReadWord(ZoneTable.Rows[iCounter].Cells["Settings"].Value.ToString().Trim()
                                                                                        , " ");
                                                    ZoneTable.Rows[iCounter].Cells["Settings"].Value =
                                                    ZoneTable.Rows[iCounter].Cells["Settings"].Value.ToString().Remove(0,
                                                    strNowWord.Length).Trim();
                                                    mas[iCounterForFigure].StartAngle = (float)ConvertStrToDouble(strNowWord);
                                                    break;

                                                case "ENDANGLE":
                                                    ZoneTable.Rows[iCounter].Cells["Settings"].Value =
                                                        ZoneTable.Rows[iCounter].Cells["Settings"].Value.ToString().Remove(0,
                                                        "ENDANGLE".Length).Trim();

                                                    strNowWord = ReadWord(ZoneTable.Rows[iCounter].Cells["Settings"].Value.ToString().Trim()
                                                                                        , " ");
                                                    ZoneTable.Rows[iCounter].Cells["Settings"].Value =
                                                    ZoneTable.Rows[iCounter].Cells["Settings"].Value.ToString().Remove(0,
                                                    strNowWord.Length).Trim();
                                                    // If ENDANGLE appears twice for one arc, the last
                                                    // value wins, like every key here.
                                                    mas[iCounterForFigure].EndAngle = (float)ConvertStrToDouble(strNowWord);
                                                    break;

                                                case "DIR":
                                                    ZoneTable.Rows[iCounter].Cells["Settings"].Value =
                                                        ZoneTable.Rows[iCounter].Cells["Settings"].Value.ToString().Remove(0,
                                                        "DIR".Length).Trim();

                                                    strNowWord = ReadWord(ZoneTable.Rows[iCounter].Cells["Settings"].Value.ToString().Trim()
                                                                                        , " ");

                                                    ZoneTable.Rows[iCounter].Cells["Settings"].Value =
                                                    ZoneTable.Rows[iCounter].Cells["Settings"].Value.ToString().Remove(0,
                                                    strNowWord.Length).Trim();

                                                    // DIR: "CCW" in any letter case clears Dir. Any
                                                    // other value, or none, sets it.
                                                    if (strNowWord.ToUpper() == "CCW")
                                                        mas[iCounterForFigure].Dir = false;
                                                    else
                                                        mas[iCounterForFigure].Dir = true;
                                                    break;

                                                case "INSIDE":
                                                    ZoneTable.Rows[iCounter].Cells["Settings"].Value =
                                                        ZoneTable.Rows[iCounter].Cells["Settings"].Value.ToString().Remove(0,
                                                        "INSIDE".Length).Trim();

                                                    strNowWord = ReadWord(ZoneTable.Rows[iCounter].Cells["Settings"].Value.ToString().Trim()
                                                                                        , " ");
                                                    ZoneTable.Rows[iCounter].Cells["Settings"].Value =
                                                    ZoneTable.Rows[iCounter].Cells["Settings"].Value.ToString().Remove(0,
                                                    strNowWord.Length).Trim();

                                                    // INSIDE is handled the same way as in the LINE
                                                    // branch: only "LEFT" clears Incide.
                                                    if (strNowWord.ToUpper() == "LEFT")
                                                        mas[iCounterForFigure].Incide = false;
                                                    else
                                                        mas[iCounterForFigure].Incide = true;
                                                    break;



                                                // Unknown key: the key and the word after it are
                                                // dropped whatever that word is. An unknown key
                                                // right before LINE or ARC therefore takes that
                                                // keyword with it, unlike the LINE branch, which
                                                // keeps a following LINE.
                                                default:
                                                    ZoneTable.Rows[iCounter].Cells["Settings"].Value =
                                                        ZoneTable.Rows[iCounter].Cells["Settings"].Value.ToString().Remove(0,
                                                        strNowWord.Length).Trim();
                                                    strNowWord = ReadWord(ZoneTable.Rows[iCounter].Cells["Settings"].Value.ToString().Trim()
                                                                                    , " ");
                                                    ZoneTable.Rows[iCounter].Cells["Settings"].Value =
                                                    ZoneTable.Rows[iCounter].Cells["Settings"].Value.ToString().Remove(0,
                                                    strNowWord.Length).Trim();
                                                    break;
                                            }
                                            strNowWord = ReadWord(ZoneTable.Rows[iCounter].Cells["Settings"].Value.ToString().Trim()
                                                                                , " ").ToUpper();
                                        }

                                        // Move to the next element once this arc's pairs are read.
                                        iCounterForFigure++;
                                        break;

                                    // Any other word is dropped on its own, so the cell still
                                    // gets shorter on every pass.
                                    default:
                                        // Cuts BufStr.Length characters, the length of the word
                                        // just read, so one unrecognised word goes per pass.
                                        ZoneTable.Rows[iCounter].Cells["Settings"].Value =
                                            ZoneTable.Rows[iCounter].Cells["Settings"].Value.ToString().Remove(0,
                                            BufStr.Length).Trim();
                                        break;
                                }
                        }
                        // The cell is now empty. Leave the shape switch so the original text can
                        // be restored below.
                        break;

                    case "MHOSHAPE":
                        // Every MHOSHAPE value goes into mas[0], so a fresh single-element array
                        // is enough.
                        mas = new Coordinats[1];
                        ZoneInform.FI[iCounter].NameOfFigure = "MHOSHAPE";
                        ZoneTable.Rows[iCounter].Cells["Settings"].Value =
                            ZoneTable.Rows[iCounter].Cells["Settings"].Value.ToString().Remove(0,
                            "MHOSHAPE".Length).Trim();

                        // The loop tests the untrimmed length, but every cut below trims, so the
                        // cell never ends up holding only spaces.
                        while (ZoneTable.Rows[iCounter].Cells["Settings"].Value.ToString().Length > 0)
                        {
                            // Keys are matched as read, without ToUpper, so lower-case keys fall
                            // to the default case here.
                            strWord = ReadWord(ZoneTable.Rows[iCounter].Cells["Settings"].Value.ToString(), " ").Trim();
                            switch (strWord)
                            {
                                case "ANGLE":
                                    ZoneTable.Rows[iCounter].Cells["Settings"].Value =
                                        ZoneTable.Rows[iCounter].Cells["Settings"].Value.ToString().Remove(0,
                                        "ANGLE".Length).Trim();
                                    // The value word follows the key. Cutting its length removes
                                    // exactly that word before the next key is read.
                                    strNowWord = ReadWord(ZoneTable.Rows[iCounter].Cells["Settings"].Value.ToString(), " ").Trim();
                                    ZoneTable.Rows[iCounter].Cells["Settings"].Value =
                                        ZoneTable.Rows[iCounter].Cells["Settings"].Value.ToString().Remove(0,
                                        strNowWord.Length).Trim();
                                    // ANGLE, REACH and OFFSET fill Angle, begX and begY of the
                                    // single element. "MHOSHAPE REACH 10 ANGLE 75 OFFSET 0.5"
                                    // gives begX 10, Angle 75 and begY 0.5.
                                    mas[0].Angle = (float)ConvertStrToDouble(strNowWord);
                                    break;
                                case "REACH":
                                    ZoneTable.Rows[iCounter].Cells["Settings"].Value =
                                        ZoneTable.Rows[iCounter].Cells["Settings"].Value.ToString().Remove(0,
                                        "REACH".Length).Trim();
                                    strNowWord = ReadWord(ZoneTable.Rows[iCounter].Cells["Settings"].Value.ToString(), " ").Trim();
                                    ZoneTable.Rows[iCounter].Cells["Settings"].Value =
                                        ZoneTable.Rows[iCounter].Cells["Settings"].Value.ToString().Remove(0,
                                        strNowWord.Length).Trim();
                                    // REACH is stored in begX with no bPolar check, since this
                                    // shape has no REFPOINT_TYPE key.
                                    mas[0].begX = (float)ConvertStrToDouble(strNowWord);
                                    break;
                                case "OFFSET":
                                    ZoneTable.Rows[iCounter].Cells["Settings"].Value =
                                        ZoneTable.Rows[iCounter].Cells["Settings"].Value.ToString().Remove(0,
                                        "OFFSET".Length).Trim();
                                    strNowWord = ReadWord(ZoneTable.Rows[iCounter].Cells["Settings"].Value.ToString(), " ").Trim();
                                    ZoneTable.Rows[iCounter].Cells["Settings"].Value =
                                        ZoneTable.Rows[iCounter].Cells["Settings"].Value.ToString().Remove(0,
                                        strNowWord.Length).Trim();
                                    // OFFSET is stored in begY. A repeated key overwrites the
                                    // earlier value.
                                    mas[0].begY = (float)ConvertStrToDouble(strNowWord);
                                    break;
                                case "INVERT":
                                    ZoneTable.Rows[iCounter].Cells["Settings"].Value =
                                        ZoneTable.Rows[iCounter].Cells["Settings"].Value.ToString().Remove(0,
                                        "INVERT".Length).Trim();
                                    strNowWord = ReadWord(ZoneTable.Rows[iCounter].Cells["Settings"].Value.ToString(), " ").Trim();
                                    ZoneTable.Rows[iCounter].Cells["Settings"].Value =
                                        ZoneTable.Rows[iCounter].Cells["Settings"].Value.ToString().Remove(0,
                                        strNowWord.Length).Trim();
                                    // Only "true" in any letter case sets bInvert. Any other value
                                    // clears it.
                                    if (strNowWord.ToLower() == "true")
                                        ZoneInform.FI[iCounter].bInvert = true;
                                    else
                                        ZoneInform.FI[iCounter].bInvert = false;
                                    break;

                                default:
                                    // Unknown word: the whole rest of the cell is cut at once.
                                    // Parsing stops at the first unrecognised word, and settings
                                    // after it are never read.
                                    ZoneTable.Rows[iCounter].Cells["Settings"].Value =
                                        ZoneTable.Rows[iCounter].Cells["Settings"].Value.ToString().Remove(0,
                                        ZoneTable.Rows[iCounter].Cells["Settings"].Value.ToString().Length).Trim();
                                    // These two statements then run on the emptied cell and leave
                                    // it empty, which ends the loop.
                                    strNowWord = ReadWord(ZoneTable.Rows[iCounter].Cells["Settings"].Value.ToString(), " ").Trim();
                                    ZoneTable.Rows[iCounter].Cells["Settings"].Value =
                                        ZoneTable.Rows[iCounter].Cells["Settings"].Value.ToString().Remove(0,
                                        strNowWord.Length).Trim();
                                    break;
                            }
                        }
                        break;
                    case "LENSTOMATOSHAPE":
                        // LENSTOMATOSHAPE takes the same keys as MHOSHAPE into mas[0], plus
                        // SHAPE_MODE, WIDTH and RATIO_AB.
                        mas = new Coordinats[1];
                       
                        ZoneInform.FI[iCounter].NameOfFigure = "LENSTOMATOSHAPE";
                        ZoneTable.Rows[iCounter].Cells["Settings"].Value =
                            ZoneTable.Rows[iCounter].Cells["Settings"].Value.ToString().Remove(0,
                            "LENSTOMATOSHAPE".Length).Trim();

                        while (ZoneTable.Rows[iCounter].Cells["Settings"].Value.ToString().Length > 0)
                        {
                            // Matching is again exact and case-sensitive on the key. Only the
                            // SHAPE_MODE value is compared with ToUpper.
                            strWord = ReadWord(ZoneTable.Rows[iCounter].Cells["Settings"].Value.ToString(), " ").Trim();
                            switch (strWord)
                            {
                                case "ANGLE":
                                    ZoneTable.Rows[iCounter].Cells["Settings"].Value =
                                        ZoneTable.Rows[iCounter].Cells["Settings"].Value.ToString().Remove(0,
                                        "ANGLE".Length).Trim();
                                    strNowWord = ReadWord(ZoneTable.Rows[iCounter].Cells["Settings"].Value.ToString(), " ").Trim();
                                    ZoneTable.Rows[iCounter].Cells["Settings"].Value =
                                        ZoneTable.Rows[iCounter].Cells["Settings"].Value.ToString().Remove(0,
                                        strNowWord.Length).Trim();
                                    // ANGLE, REACH and OFFSET fill the same fields as for
                                    // MHOSHAPE.
                                    mas[0].Angle = (float)ConvertStrToDouble(strNowWord);
                                    break;
                                case "REACH":
                                    ZoneTable.Rows[iCounter].Cells["Settings"].Value =
                                        ZoneTable.Rows[iCounter].Cells["Settings"].Value.ToString().Remove(0,
                                        "REACH".Length).Trim();
                                    strNowWord = ReadWord(ZoneTable.Rows[iCounter].Cells["Settings"].Value.ToString(), " ").Trim();
                                    ZoneTable.Rows[iCounter].Cells["Settings"].Value =
                                        ZoneTable.Rows[iCounter].Cells["Settings"].Value.ToString().Remove(0,
                                        strNowWord.Length).Trim();
                                    mas[0].begX = (float)ConvertStrToDouble(strNowWord);
                                    break;
                                case "OFFSET":
                                    ZoneTable.Rows[iCounter].Cells["Settings"].Value =
                                        ZoneTable.Rows[iCounter].Cells["Settings"].Value.ToString().Remove(0,
                                        "OFFSET".Length).Trim();
                                    strNowWord = ReadWord(ZoneTable.Rows[iCounter].Cells["Settings"].Value.ToString(), " ").Trim();
                                    ZoneTable.Rows[iCounter].Cells["Settings"].Value =
                                        ZoneTable.Rows[iCounter].Cells["Settings"].Value.ToString().Remove(0,
                                        strNowWord.Length).Trim();
                                    mas[0].begY = (float)ConvertStrToDouble(strNowWord);
                                    break;
                                case "INVERT":
                                    ZoneTable.Rows[iCounter].Cells["Settings"].Value =
                                        ZoneTable.Rows[iCounter].Cells["Settings"].Value.ToString().Remove(0,
                                        "INVERT".Length).Trim();
                                    strNowWord = ReadWord(ZoneTable.Rows[iCounter].Cells["Settings"].Value.ToString(), " ").Trim();
                                    ZoneTable.Rows[iCounter].Cells["Settings"].Value =
                                        ZoneTable.Rows[iCounter].Cells["Settings"].Value.ToString().Remove(0,
                                        strNowWord.Length).Trim();
                                    if (strNowWord.ToLower() == "true")
                                        ZoneInform.FI[iCounter].bInvert = true;
                                    else
                                        ZoneInform.FI[iCounter].bInvert = false;
                                    break;
                                case "SHAPE_MODE":
                                    ZoneTable.Rows[iCounter].Cells["Settings"].Value =
                                        ZoneTable.Rows[iCounter].Cells["Settings"].Value.ToString().Remove(0,
                                        "SHAPE_MODE".Length).Trim();
                                    strNowWord = ReadWord(ZoneTable.Rows[iCounter].Cells["Settings"].Value.ToString(), " ").Trim();
                                    ZoneTable.Rows[iCounter].Cells["Settings"].Value =
                                        ZoneTable.Rows[iCounter].Cells["Settings"].Value.ToString().Remove(0,
                                        strNowWord.Length).Trim();
                                    // SHAPE_MODE reuses bPolar as its flag: "WIDTH" in any letter
                                    // case sets it, and any other mode clears it. It must come
                                    // before RATIO_AB, which reads the flag.
                                    if (strNowWord.ToUpper() == "WIDTH")
                                        mas[0].bPolar = true;
                                    else
                                        mas[0].bPolar = false;
                                    break;
                                case "WIDTH":
                                    ZoneTable.Rows[iCounter].Cells["Settings"].Value =
                                        ZoneTable.Rows[iCounter].Cells["Settings"].Value.ToString().Remove(0,
                                        "WIDTH".Length).Trim();
                                    strNowWord = ReadWord(ZoneTable.Rows[iCounter].Cells["Settings"].Value.ToString(), " ").Trim();
                                    ZoneTable.Rows[iCounter].Cells["Settings"].Value =
                                        ZoneTable.Rows[iCounter].Cells["Settings"].Value.ToString().Remove(0,
                                        strNowWord.Length).Trim();

                                    // WIDTH always writes Radius, whatever the mode.
                                    mas[0].Radius = (float)ConvertStrToDouble(strNowWord);
                                    break;
                                case "RATIO_AB":
                                    ZoneTable.Rows[iCounter].Cells["Settings"].Value =
                                        ZoneTable.Rows[iCounter].Cells["Settings"].Value.ToString().Remove(0,
                                        "RATIO_AB".Length).Trim();
                                    strNowWord = ReadWord(ZoneTable.Rows[iCounter].Cells["Settings"].Value.ToString(), " ").Trim();
                                    ZoneTable.Rows[iCounter].Cells["Settings"].Value =
                                        ZoneTable.Rows[iCounter].Cells["Settings"].Value.ToString().Remove(0,
                                        strNowWord.Length).Trim();
                                    // RATIO_AB writes Radius only when bPolar is false. Under
                                    // SHAPE_MODE WIDTH it is read and dropped. Otherwise,
                                    // whichever of WIDTH and RATIO_AB comes last wins: "WIDTH 2
                                    // RATIO_AB 0.8" leaves Radius 0.8.
                                    if (mas[0].bPolar == false)
                                        mas[0].Radius = (float)ConvertStrToDouble(strNowWord);
                                    break;


                                default:
                                    // As with MHOSHAPE, the first unknown word empties the rest of
                                    // the cell and ends this row's parse.
                                    ZoneTable.Rows[iCounter].Cells["Settings"].Value =
                                        ZoneTable.Rows[iCounter].Cells["Settings"].Value.ToString().Remove(0,
                                        ZoneTable.Rows[iCounter].Cells["Settings"].Value.ToString().Length).Trim();
                                    strNowWord = ReadWord(ZoneTable.Rows[iCounter].Cells["Settings"].Value.ToString(), " ").Trim();
                                    ZoneTable.Rows[iCounter].Cells["Settings"].Value =
                                        ZoneTable.Rows[iCounter].Cells["Settings"].Value.ToString().Remove(0,
                                        strNowWord.Length).Trim();
                                    break;
                            }
                        }
                        break;
                }

                // Puts the original text back, because parsing consumed the cell. The grid then
                // shows the text unchanged, and a later ReadZones call gets the same input. If
                // anything throws before this line, the cell keeps its partly consumed text.
                ZoneTable.Rows[iCounter].Cells["Settings"].Value = strCounter;

                // A row whose first word matches none of the shape cases gets a one-element array
                // of its own.
                ZoneInform.FI[iCounter].Info = mas;

                // Rows are visited in order, and row i fills FI[i], so FI needs at least RowCount
                // entries, which the constructor call above is given.
                iCounter++;
            }
            // Rows whose first word matched no case keep their default FI fields apart from Info.
            return ZoneInform;
        }

        //Отрисовка таблицы координат с осями
        public void PaintCoordinateGrid(System.Drawing.Graphics GR,
        System.Windows.Forms.Panel P, double m,
           Single VertScroll,
           Single HorizScroll, Color C1, Color C2, System.Drawing.Drawing2D.GraphicsPath GRPath)
        {
            // A pen as wide as the panel, drawn down the centre line, covers the whole panel with
            // a WhiteSmoke cross hatch on C1. With Width 400, the line at x 200 with width 400
            // spans x 0 to 400.
            System.Drawing.Drawing2D.HatchBrush backgroundBrush = new System.Drawing.Drawing2D.HatchBrush(
                System.Drawing.Drawing2D.HatchStyle.Cross, Color.WhiteSmoke, C1);
            // The pen is built from the hatch brush, so the hatch pattern, not a flat colour,
            // fills the stroke.
            Pen backgroundPen = new Pen(backgroundBrush, P.Width);
            GR.DrawLine(backgroundPen, P.Width / 2, 0, P.Width / 2, P.Height);

            // A second hatch, on C2, is used to fill the path.
            System.Drawing.Drawing2D.HatchBrush pathBrush = new System.Drawing.Drawing2D.HatchBrush(
                System.Drawing.Drawing2D.HatchStyle.Cross, Color.WhiteSmoke, C2);

            // Adds a closed figure holding one vertical line to the caller's GRPath. The path
            // keeps it after return, so each call adds another figure.
            GRPath.StartFigure();
            GRPath.AddLine(P.Width / 2, 0, P.Width / 2, P.Height);
            GRPath.CloseFigure();
            // A one-line figure encloses no area of its own. The fill paints the area enclosed by
            // the figures GRPath already holds, over the C1 background.
            GR.FillPath(pathBrush, GRPath);

            #region Рисование сетки
            //Рисую таблицу координат
            Rectangle rec = new Rectangle(0, 0, P.Width, P.Height);
            // 20-pixel spacing in both directions over the whole panel rectangle. It is drawn
            // after the fills so it shows on top of them.
            Size gap = new Size(20, 20);
            ControlPaint.DrawGrid(GR, rec, gap, Color.White);
            #endregion

            //Рисую оси
            Pen axisPen = new Pen(Color.Black, 1);
            // The vertical axis sits at the panel centre plus HorizScroll, and the horizontal axis
            // at the centre plus VertScroll, so the scroll values move the origin in pixels. With
            // Width 400, Height 300, HorizScroll -50 and VertScroll 20, the axes are at x 150 and
            // y 170.
            GR.DrawLine(axisPen, P.Width / 2 + HorizScroll, 0, P.Width / 2 + HorizScroll, P.Height);
            // P.Height / 2 is integer division, so an odd height such as 301 puts the centre at
            // 150 before the scroll offset is added.
            GR.DrawLine(axisPen, 0, P.Height / 2 + VertScroll, P.Width, P.Height / 2 + VertScroll);

            // Only the pens and brushes created here are disposed. GR and GRPath belong to the
            // caller and stay usable.
            backgroundPen.Dispose();
            backgroundBrush.Dispose();
            pathBrush.Dispose();
            axisPen.Dispose();
        }

        //Функция по изменению направления фигуры.
        public ZoneInfo Reverse(int zone, int figure, ZoneInfo Z)
        {
            //Меняю местами координаты
            float Bufer;

            // Swaps the start and end X of one figure, then the Y values below. zone and figure
            // must be valid indexes into FI and its Info array. Fields such as Dir, StartAngle and
            // EndAngle are left as they are.
            Bufer = Z.FI[zone].Info[figure].begX;
            Z.FI[zone].Info[figure].begX = Z.FI[zone].Info[figure].endX;
            Z.FI[zone].Info[figure].endX = Bufer;

            Bufer = Z.FI[zone].Info[figure].begY;
            Z.FI[zone].Info[figure].begY = Z.FI[zone].Info[figure].endY;
            Z.FI[zone].Info[figure].endY = Bufer;

            // The swap is written into Z itself, and that same Z is returned.
            return Z;
        }



        //Определяет в какой четверти находится точка.
        private int HowPart(float Angle)
        {
            // Gives 1 to 4 for the quadrant of an angle in degrees within [-360, 360), with
            // negative angles counted clockwise: 135 gives 2, 200 gives 3, -45 gives 4 and -300
            // gives 1. Exactly 90 gives 9 and -90 gives -9. 0 and -360 give 1, 180 and -180 give
            // 2, while 270, -270, 360 and anything outside the range give 0.
            if ((Angle >= 0 && Angle < 90) || (Angle < -270 && Angle >= -360))
                return 1;
            else if ((Angle > 90 && Angle <= 180) || (Angle > -270 && Angle <= -180))
                return 2;
            else if ((Angle > 180 && Angle < 270) || (Angle > -180 && Angle < -90))
                return 3;
            else if ((Angle > 270 && Angle < 360) || (Angle > -90 && Angle < 0))
                return 4;
            else if (Angle == 90)
                return 9;
            else if (Angle == -90)
                return -9;
            else
                return 0;
        }

    }
}
