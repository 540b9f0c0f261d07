/*
 * Loads the staff roster and each employee's week of planned hours from text files under the
 * application's data folder into the emp array and the form's grid cells, then colours the grid.
 * The same file parses single key:value lines for employee and program settings, and it writes
 * employee activity entries back out. FNLoadEmployee reads the roster. For each entry it can read
 * a fixed-order detail file, whose trailing key:value lines pass through FnLoadEmpData, and then a
 * preference file and seven daily history files for the chosen week. NbrEmployee, NbrActivePlace
 * and the emp array are shared form state that these methods index by, and FnColorGrid depends on
 * the hour tables already being filled.
 */
using System;
using System.Drawing.Drawing2D;
using System.IO;
using System.Management;
using System.Windows.Forms;

namespace horaire
{
    public partial class MainWindow : Form
    {
        /// <summary>
        /// week selects which week to load as an offset from the current one, and loaddetail 1 asks
        /// for a full reload of each employee's detail file. Any exception goes to the catch block,
        /// which reports the file in progress and closes the form. This includes a missing file, a
        /// line without a colon, a line missing from a fixed block, or text that does not parse as
        /// a number.
        /// </summary>
        public void FNLoadEmployee(int week, int loaddetail)
        {
            // This call runs before the roster is opened, so it has already happened even if
            // reading later fails.
            FnLoadWeekNumberToShow(week);
            // This flag is set when the shared holiday calendar file is missing. A single
            // FnWriteEmpHoliday call after the loop then saves the calendars that were freshly
            // initialised for all employees.
            bool LoadCalModified = false;
            // fn names the file being opened at the moment, and temp keeps a trail of the paths
            // visited. Both feed the error message, and temp alone is written to error.log.
            string temp = "";
            string fn = "";
            // The readers are declared outside the try so that the finally block can close
            // whichever ones an exception left open.
            StreamReader lecteurFichier = null, sourceEmFile = null, readsmo = null, readsh = null;
            try
            {
                int NbrEmp = 0;
                float w = 0;
                int dm = 0;
                string ligne;
                string temp1 = "";
                // The roster's first line is "label:count". Each of the next count lines is
                // "label:file name" and points to one employee's detail file in the data folder.
                temp1 = Path.Combine(SavedApplicationPath, "data\\listeEmploye.dat");
                temp = "data\\listeEmploye.dat";
                fn = temp;
                // FileMode.Open throws if the roster does not exist, which sends control straight
                // to the catch block.
                FileStream fs = new FileStream(temp1, FileMode.Open);
                lecteurFichier = new StreamReader(fs);
                string enr = lecteurFichier.ReadLine();
                // An empty roster leaves NbrEmp at 0. The loop is then skipped, and only the
                // buttons, the layout resume and the grid colouring run.
                if (enr != null)
                {
                    var tampon = enr.Split(new char[] {':'});
                    NbrEmp = int.Parse(tampon[1]);
                }

                // Layout stays suspended while the employees' controls are drawn and resumes after
                // the loop.
                tabPanelHoursEmp.SuspendLayout();
                for (int i = 0; i < NbrEmp; i++)
                {
                    enr = lecteurFichier.ReadLine();
                    var tampon1 = enr.Split(new char[] {':'});
                    string sourceEmem = tampon1[1];
                    // Only with loaddetail 1 is the detail file parsed and the employee created
                    // and drawn. Otherwise the iteration goes straight to the week preference and
                    // history files for the entry at that index.
                    if (loaddetail == 1)
                    {
                        string temp2;
                        temp2 = Path.Combine(SavedApplicationPath, "data\\" + sourceEmem);
                        // temp restarts here for each detailed employee, so an error trail lists
                        // only the current employee's files.
                        temp = "\r\n" + temp2;
                        fn = temp2;
                        // The file name comes from the roster line as is and is resolved under the
                        // data folder. A name with no matching file throws.
                        FileStream fse = new FileStream(temp2, FileMode.Open);
                        sourceEmFile = new StreamReader(fse);
                        // The employee file has a fixed line order: first name, last name, phone,
                        // colour, then the fixed fields below. Each line is "label:value", and
                        // only the value is used.
                        string enr2 = sourceEmFile.ReadLine();
                        var subEnr = enr2.Split(new char[] {':'});
                        string prenom = subEnr[1];
                        enr2 = sourceEmFile.ReadLine();
                        subEnr = enr2.Split(new char[] {':'});
                        string nom = subEnr[1];
                        enr2 = sourceEmFile.ReadLine();
                        subEnr = enr2.Split(new char[] {':'});
                        string telephone = subEnr[1];
                        enr2 = sourceEmFile.ReadLine();
                        subEnr = enr2.Split(new char[] {':'});
                        int alpha = 0;
                        int green = 0;
                        int red = 0;
                        int blue = 0;
                        // A two-part colour line carries a colour name, and a five-part line
                        // carries the numbers as "label:A:R:G:B". A name not listed below, or any
                        // other number of parts, leaves all four components at 0.
                        if (subEnr.Length == 2)
                        {
                            // Each known name sets a fixed ARGB set with full alpha. The names are
                            // compared exactly, including case, and at most one can match.
                            if (subEnr[1] == "Orange")
                            {
                                alpha = 255;
                                red = 255;
                                green = 128;
                                blue = 0;
                            }

                            if (subEnr[1] == "Turquoise")
                            {
                                alpha = 255;
                                red = 0;
                                green = 255;
                                blue = 255;
                            }

                            if (subEnr[1] == "Blue")
                            {
                                alpha = 255;
                                red = 0;
                                green = 0;
                                blue = 255;
                            }

                            if (subEnr[1] == "DeepSkyBlue")
                            {
                                alpha = 255;
                                red = 128;
                                green = 128;
                                blue = 255;
                            }

                            if (subEnr[1] == "Red")
                            {
                                alpha = 255;
                                red = 255;
                                green = 0;
                                blue = 0;
                            }

                            if (subEnr[1] == "Magenta")
                            {
                                alpha = 255;
                                red = 255;
                                green = 0;
                                blue = 128;
                            }

                            if (subEnr[1] == "LightGreen")
                            {
                                alpha = 255;
                                red = 0;
                                green = 255;
                                blue = 128;
                            }

                            if (subEnr[1] == "Lime")
                            {
                                alpha = 255;
                                red = 0;
                                green = 255;
                                blue = 0;
                            }

                            if (subEnr[1] == "Yellow")
                            {
                                alpha = 255;
                                red = 255;
                                green = 255;
                                blue = 128;
                            }

                            if (subEnr[1] == "MediumSeaGreen")
                            {
                                alpha = 255;
                                red = 128;
                                green = 255;
                                blue = 128;
                            }

                            if (subEnr[1] == "BlueViolet")
                            {
                                alpha = 255;
                                red = 128;
                                green = 0;
                                blue = 128;
                            }

                            if (subEnr[1] == "Salmon")
                            {
                                alpha = 255;
                                red = 255;
                                green = 128;
                                blue = 128;
                            }

                            if (subEnr[1] == "Gold")
                            {
                                alpha = 255;
                                red = 255;
                                green = 255;
                                blue = 0;
                            }

                            if (subEnr[1] == "HotPink")
                            {
                                alpha = 255;
                                red = 255;
                                green = 0;
                                blue = 255;
                            }

                            if (subEnr[1] == "Black")
                            {
                                alpha = 255;
                                red = 0;
                                green = 0;
                                blue = 0;
                            }

                            if (subEnr[1] == "Chocolate")
                            {
                                alpha = 255;
                                red = 128;
                                green = 0;
                                blue = 0;
                            }

                            if (subEnr[1] == "SlateGray")
                            {
                                alpha = 255;
                                red = 192;
                                green = 192;
                                blue = 192;
                            }

                            if (subEnr[1] == "DarkOliveGreen")
                            {
                                alpha = 255;
                                red = 0;
                                green = 64;
                                blue = 0;
                            }

                            if (subEnr[1] == "DarkSlateGray")
                            {
                                alpha = 255;
                                red = 128;
                                green = 128;
                                blue = 128;
                            }

                            if (subEnr[1] == "SlateBlue")
                            {
                                alpha = 255;
                                red = 128;
                                green = 128;
                                blue = 192;
                            }

                            if (subEnr[1] == "IndianRed")
                            {
                                alpha = 255;
                                red = 255;
                                green = 128;
                                blue = 192;
                            }

                            if (subEnr[1] == "Teal")
                            {
                                alpha = 255;
                                red = 0;
                                green = 128;
                                blue = 64;
                            }

                            if (subEnr[1] == "Olive")
                            {
                                alpha = 255;
                                red = 0;
                                green = 128;
                                blue = 0;
                            }

                            if (subEnr[1] == "Navy")
                            {
                                alpha = 255;
                                red = 0;
                                green = 0;
                                blue = 128;
                            }
                        }
                        else if (subEnr.Length == 5)
                        {
                            // int.Parse throws on a non-numeric component, and that ends the whole
                            // load in the catch block.
                            alpha = int.Parse(subEnr[1]);
                            red = int.Parse(subEnr[2]);
                            green = int.Parse(subEnr[3]);
                            blue = int.Parse(subEnr[4]);
                        }

                        // The colour is handed to CreateEmployee as "A:R:G:B". For example,
                        // "Orange" becomes "255:255:128:0", and the line "c:255:10:20:30" becomes
                        // "255:10:20:30".
                        string couleur = alpha + ":" + red + ":" + green + ":" + blue;
                        CreateEmployee(nom, prenom, couleur, 0);
                        // From here on, the fields are set on emp[NbrEmployee - 1], which the code
                        // treats as the entry that CreateEmployee has just added.
                        emp[NbrEmployee - 1].setEmpPhone(telephone);
                        string valeur = "";
                        // The next eighteen lines are read strictly in this order, one setter
                        // each. A missing line makes Split on null throw, and a line without a
                        // colon makes subEnr[1] throw.
                        enr2 = sourceEmFile.ReadLine();
                        subEnr = enr2.Split(new char[] {':'});
                        valeur = subEnr[1];
                        emp[NbrEmployee - 1].setNumNat(valeur);
                        enr2 = sourceEmFile.ReadLine();
                        subEnr = enr2.Split(new char[] {':'});
                        valeur = subEnr[1];
                        emp[NbrEmployee - 1].SetBirthDate(valeur);
                        enr2 = sourceEmFile.ReadLine();
                        subEnr = enr2.Split(new char[] {':'});
                        valeur = subEnr[1];
                        emp[NbrEmployee - 1].setAddrStreet(valeur);
                        enr2 = sourceEmFile.ReadLine();
                        subEnr = enr2.Split(new char[] {':'});
                        valeur = subEnr[1];
                        emp[NbrEmployee - 1].setAddrNr(valeur);
                        enr2 = sourceEmFile.ReadLine();
                        subEnr = enr2.Split(new char[] {':'});
                        valeur = subEnr[1];
                        emp[NbrEmployee - 1].setCity(valeur);
                        enr2 = sourceEmFile.ReadLine();
                        subEnr = enr2.Split(new char[] {':'});
                        valeur = subEnr[1];
                        emp[NbrEmployee - 1].setPostCode(valeur);
                        enr2 = sourceEmFile.ReadLine();
                        subEnr = enr2.Split(new char[] {':'});
                        valeur = subEnr[1];
                        emp[NbrEmployee - 1].setTransport(valeur);
                        enr2 = sourceEmFile.ReadLine();
                        subEnr = enr2.Split(new char[] {':'});
                        valeur = subEnr[1];
                        emp[NbrEmployee - 1].setTelephone2(valeur);
                        enr2 = sourceEmFile.ReadLine();
                        subEnr = enr2.Split(new char[] {':'});
                        valeur = subEnr[1];
                        emp[NbrEmployee - 1].setGSM(valeur);
                        enr2 = sourceEmFile.ReadLine();
                        subEnr = enr2.Split(new char[] {':'});
                        valeur = subEnr[1];
                        emp[NbrEmployee - 1].setBirthPlace(valeur);
                        enr2 = sourceEmFile.ReadLine();
                        subEnr = enr2.Split(new char[] {':'});
                        valeur = subEnr[1];
                        emp[NbrEmployee - 1].setDateIn(valeur);
                        enr2 = sourceEmFile.ReadLine();
                        subEnr = enr2.Split(new char[] {':'});
                        valeur = subEnr[1];
                        emp[NbrEmployee - 1].setLangue(valeur);
                        enr2 = sourceEmFile.ReadLine();
                        subEnr = enr2.Split(new char[] {':'});
                        valeur = subEnr[1];
                        emp[NbrEmployee - 1].setNation(valeur);
                        enr2 = sourceEmFile.ReadLine();
                        subEnr = enr2.Split(new char[] {':'});
                        valeur = subEnr[1];
                        emp[NbrEmployee - 1].setSex(valeur);
                        enr2 = sourceEmFile.ReadLine();
                        subEnr = enr2.Split(new char[] {':'});
                        valeur = subEnr[1];
                        emp[NbrEmployee - 1].setNoCardId(valeur);
                        enr2 = sourceEmFile.ReadLine();
                        subEnr = enr2.Split(new char[] {':'});
                        valeur = subEnr[1];
                        emp[NbrEmployee - 1].setNoCompte(valeur);
                        enr2 = sourceEmFile.ReadLine();
                        subEnr = enr2.Split(new char[] {':'});
                        valeur = subEnr[1];
                        // This field is parsed as an integer, so any other text aborts the load.
                        emp[NbrEmployee - 1].setExtra(int.Parse(valeur));
                        enr2 = sourceEmFile.ReadLine();
                        subEnr = enr2.Split(new char[] {':'});
                        valeur = subEnr[1];
                        emp[NbrEmployee - 1].setHrLetter(valeur);
                        // Everything after the fixed block is an optional "key:value" line, passed
                        // to FnLoadEmpData until end of file. Only the text between the first and
                        // second colon reaches it as the value.
                        enr2 = sourceEmFile.ReadLine();
                        while (enr2 != null)
                        {
                            subEnr = enr2.Split(new char[] {':'});
                            FnLoadEmpData(NbrEmployee - 1, subEnr[0], subEnr[1]);
                            enr2 = sourceEmFile.ReadLine();
                        }

                        sourceEmFile.Close();
                        fse.Close();
                        // If no EmpID key set an ID, the ID falls back to "FirstName.LastName".
                        // This also covers cloud mode, where FnLoadEmpData applies nothing. The
                        // resulting ID names the preference and history files read below.
                        if (emp[NbrEmployee - 1].EmpID == string.Empty)
                        {
                            emp[NbrEmployee - 1].EmpID = emp[NbrEmployee - 1].FirstName + "." + emp[NbrEmployee - 1].LastName;
                        }

                        // The employee is drawn only after every field, including EmpID, is
                        // loaded.
                        DrawEmployee(NbrEmployee - 1);
                    }

                    // The count is forced to i + 1, so emp[NbrEmployee - 1] names roster entry i
                    // for the rest of the iteration. Without detail loading, no employee is
                    // created, so emp[i] must already exist.
                    NbrEmployee = i + 1;
                    if (loaddetail == 1)
                    {
                        string tempHol;
                        // One shared holiday file serves all employees. When it is missing, each
                        // employee's holiday data is initialised instead of loaded, and the file
                        // is written once after the loop.
                        tempHol = Path.Combine(SavedApplicationPath, "data\\calendar\\employee_holidays.cal");
                        FileInfo fer;
                        fer = new FileInfo(tempHol);
                        if (!(fer.Exists))
                        {
                            FnInitCalEmpHol(NbrEmployee - 1);
                            LoadCalModified = true;
                        }
                        else
                            FnLoadEmpHoliday(NbrEmployee - 1);
                    }

                    int yw = year;
                    MonthCalc = date.Month;
                    // week is an offset: values above 500 mean 1000 - week weeks back, and other
                    // values mean week weeks ahead. For example, 998 moves two weeks back and 3
                    // moves three weeks ahead. DateCalc starts dow days before date and shifts by
                    // that many weeks.
                    DateTime DateCalc = new DateTime(date.Year, date.Month, date.Day);
                    DateCalc = DateCalc.AddDays(-dow);
                    if (week > 500)
                        DateCalc = DateCalc.AddDays(-(7 * (1000 - week)));
                    else
                        DateCalc = DateCalc.AddDays(7 * week);
                    // DayCalc follows the same shift as a day number and wraps into the
                    // neighbouring year. With today 3, dow 5 and week 0 it is -2, becomes
                    // totaldayprev - 2, and yw drops by one. A value past totalday wraps the other
                    // way and raises yw.
                    DayCalc = today - dow;
                    if (week > 500)
                        DayCalc = DayCalc - (7 * (1000 - week));
                    else
                        DayCalc = DayCalc + (7 * week);
                    if (DayCalc < 1)
                    {
                        DayCalc = totaldayprev + DayCalc;
                        yw = yw - 1;
                    }
                    else if (DayCalc > totalday)
                    {
                        DayCalc = DayCalc - totalday;
                        yw = yw + 1;
                    }

                    // ---------------- Preferences -----------
                    int SW = int.Parse(DateCalc.Year + DateCalc.DayOfYear.ToString());
                    // cnt and yw follow the day number through the week. They roll to day 1 of the
                    // next year once the current year's day count is passed.
                    int cnt = DayCalc;
                    if (yw < year)
                    {
                        if (cnt > totaldayprev)
                        {
                            cnt = 1;
                            yw = yw + 1;
                        }
                    }
                    else if (cnt > totalday)
                    {
                        cnt = 1;
                        yw = yw + 1;
                    }

                    // The preference file is named "SW.EmpID.def". SW is the year's digits
                    // followed by the unpadded day of year of DateCalc, so day 45 gives the year
                    // digits then 45, and day 5 gives the year digits then 5.
                    string tempMO;
                    tempMO = Path.Combine(SavedApplicationPath, "data\\predefweek\\" + SW + "." + emp[NbrEmployee - 1].EmpID + ".def");
                    temp = temp + "\r\n" + tempMO;
                    fn = tempMO;
                    FileInfo fm = new FileInfo(tempMO);
                    // The first line of an existing preference file, in the form "label:value",
                    // sets this employee's schedule box. A first line without a colon leaves the
                    // box unchanged, and an empty file makes Contains throw on null.
                    if (fm.Exists)
                    {
                        FileStream fsmo = new FileStream(tempMO, FileMode.Open);
                        readsmo = new StreamReader(fsmo);
                        String hmo = readsmo.ReadLine();
                        if (hmo.Contains(":"))
                        {
                            var hmst = hmo.Split(new char[] {':'});
                            CaseEmpHoraireNbr[NbrEmployee - 1].Text = hmst[1];
                        }

                        fsmo.Close();
                        readsmo.Close();
                    }
                    else
                    {
                        // A missing preference file is created with the default line HORAIRE:H.
                        // The box is not set from that line during this load.
                        StreamWriter writepref = new StreamWriter(tempMO, false, System.Text.Encoding.Default);
                        writepref.WriteLine("HORAIRE:H");
                        writepref.Close();
                    }

                    // Seven days are loaded, and an employee flagged isOut skips them all and
                    // keeps its current hour tables. Each day's history file name uses SW
                    // recomputed from that day's DateCalc, which advances one day per pass.
                    for (int y = 0; y < 7 && !emp[NbrEmployee - 1].isOut; y++)
                    {
                        // put the sheet in an array
                        SW = int.Parse(DateCalc.Year + DateCalc.DayOfYear.ToString());
                        string tempHist;
                        tempHist = Path.Combine(SavedApplicationPath, "data\\historic\\" + SW + "." + emp[NbrEmployee - 1].EmpID + ".cal");
                        temp = temp + "\r\n" + tempHist;
                        fn = tempHist;
                        FileInfo fh = new FileInfo(tempHist);
                        // For each active place in order, a history file holds three
                        // "label:hours[:flag]" lines for the three slots, then three start lines
                        // and three end lines of the form "label:integer". A flag of "1" sets the
                        // slot's TabHourTTHSH, and any other flag or none clears it.
                        if (fh.Exists)
                        {
                            FileStream fsh = new FileStream(tempHist, FileMode.Open);
                            readsh = new StreamReader(fsh);
                            // inEmpty turns on at the first missing or colon-less hours line.
                            // Every later place then gets zero hours and the fixed default start
                            // and end values per slot, so a file written for fewer places still
                            // loads.
                            bool inEmpty = false;
                            for (int a = 0; a < NbrActivePlace; a++)
                            {
                                if (inEmpty)
                                {
                                    for (int d = 0; d < 3; d++)
                                    {
                                        emp[NbrEmployee - 1].TabHourDayN[a, y, d] = 0.0f;
                                        if (d == 0)
                                        {
                                            emp[NbrEmployee - 1].TabHourTTStartN[a, y, d] = 1000;
                                            emp[NbrEmployee - 1].TabHourTTEndN[a, y, d] = 1400;
                                        }
                                        else if (d == 1)
                                        {
                                            emp[NbrEmployee - 1].TabHourTTStartN[a, y, d] = 1400;
                                            emp[NbrEmployee - 1].TabHourTTEndN[a, y, d] = 1800;
                                        }
                                        else if (d == 2)
                                        {
                                            emp[NbrEmployee - 1].TabHourTTStartN[a, y, d] = 1800;
                                            emp[NbrEmployee - 1].TabHourTTEndN[a, y, d] = 2200;
                                        }
                                    }
                                }
                                else
                                {
                                    // At the place where reading stops, the slots read so far keep
                                    // their hours, and that place's start and end lines are not
                                    // read.
                                    for (int d = 0; !(inEmpty) && d < 3; d++)
                                    {
                                        ligne = readsh.ReadLine();
                                        if (ligne == null || !(ligne.Contains(":")))
                                            inEmpty = true;
                                        else
                                        {
                                            var t = ligne.Split(new char[] {':'});
                                            w = float.Parse(t[1]);
                                            emp[NbrEmployee - 1].TabHourDayN[a, y, d] = w;
                                            if (t.Length >= 3)
                                            {
                                                if (t[2] == "1")
                                                    emp[NbrEmployee - 1].TabHourTTHSH[a, y, d] = true;
                                                else
                                                    emp[NbrEmployee - 1].TabHourTTHSH[a, y, d] = false;
                                            }
                                            else
                                                emp[NbrEmployee - 1].TabHourTTHSH[a, y, d] = false;
                                        }
                                    }

                                    // Once a place's three slot hours are read, their sum goes
                                    // into the day cell; for example, 4, 0 and 3.5 show 7.5. Each
                                    // place overwrites the same cell before CalcHoursDaily runs.
                                    if (!(inEmpty))
                                    {
                                        float tSum = 0;
                                        for (int k = 0; k < 3; k++)
                                        {
                                            tSum = tSum + emp[NbrEmployee - 1].TabHourDayN[a, y, k];
                                        }

                                        CaseHDaily[NbrEmployee - 1, y].Text = tSum.ToString();
                                        CalcHoursDaily(NbrEmployee - 1, y);
                                        // The start lines and then the end lines must follow the
                                        // hours. A missing one throws on Split of null.
                                        for (int k = 0; k < 3; k++)
                                        {
                                            ligne = readsh.ReadLine();
                                            var Tdt = ligne.Split(new char[] {':'});
                                            dm = int.Parse(Tdt[1]);
                                            emp[NbrEmployee - 1].TabHourTTStartN[a, y, k] = dm;
                                        }

                                        for (int k = 0; k < 3; k++)
                                        {
                                            ligne = readsh.ReadLine();
                                            var Tdt = ligne.Split(new char[] {':'});
                                            dm = int.Parse(Tdt[1]);
                                            emp[NbrEmployee - 1].TabHourTTEndN[a, y, k] = dm;
                                        }
                                    }
                                }
                            }

                            // The day is recalculated once more after every place is read,
                            // including places filled with defaults.
                            CalcHoursDaily(NbrEmployee - 1, y);
                            readsh.Close();
                            fsh.Close();
                            // The day counter moves on with the same year wrap as before the loop.
                            cnt = cnt + 1;
                            if (yw < year)
                            {
                                if (cnt > totaldayprev)
                                {
                                    cnt = 1;
                                    yw = yw + 1;
                                }
                            }
                            else if (cnt > totalday)
                            {
                                cnt = 1;
                                yw = yw + 1;
                            }
                        }
                        else
                        {
                            // With no history file for the day, FnWriteDummyCal(y) is called, then
                            // data\historic\dummy.cal is opened relative to the working directory
                            // rather than SavedApplicationPath. That file must hold complete
                            // blocks for every active place, because no end-of-data check is made
                            // here. TabHourTTHSH flags are left unchanged on this path.
                            FnWriteDummyCal(y);
                            tempHist = "data\\historic\\dummy.cal";
                            temp = temp + "\r\n" + tempHist;
                            fn = tempHist;
                            FileStream fsh = new FileStream(tempHist, FileMode.Open);
                            readsh = new StreamReader(fsh);
                            for (int a = 0; a < NbrActivePlace; a++)
                            {
                                for (int d = 0; d < 3; d++)
                                {
                                    ligne = readsh.ReadLine();
                                    var t = ligne.Split(new char[] {':'});
                                    w = float.Parse(t[1]);
                                    emp[NbrEmployee - 1].TabHourDayN[a, y, d] = w;
                                }

                                float tSum = 0;
                                for (int k = 0; k < 3; k++)
                                {
                                    tSum = tSum + emp[NbrEmployee - 1].TabHourDayN[a, y, k];
                                }

                                CaseHDaily[NbrEmployee - 1, y].Text = tSum.ToString();
                                CalcHoursDaily(NbrEmployee - 1, y);
                                for (int k = 0; k < 3; k++)
                                {
                                    ligne = readsh.ReadLine();
                                    var Tdt = ligne.Split(new char[] {':'});
                                    dm = int.Parse(Tdt[1]);
                                    emp[NbrEmployee - 1].TabHourTTStartN[a, y, k] = dm;
                                }

                                for (int k = 0; k < 3; k++)
                                {
                                    ligne = readsh.ReadLine();
                                    var Tdt = ligne.Split(new char[] {':'});
                                    dm = int.Parse(Tdt[1]);
                                    emp[NbrEmployee - 1].TabHourTTEndN[a, y, k] = dm;
                                }
                            }

                            CalcHoursDaily(NbrEmployee - 1, y);
                            readsh.Close();
                            fsh.Close();
                            cnt = cnt + 1;
                            if (yw < year)
                            {
                                if (cnt > totaldayprev)
                                {
                                    cnt = 1;
                                    yw = yw + 1;
                                }
                            }
                            else if (cnt > totalday)
                            {
                                cnt = 1;
                                yw = yw + 1;
                            }
                        }

                        // Moving to the next day makes the next pass build its file name from that
                        // day's SW.
                        DateCalc = DateCalc.AddDays(1);
                    }

                    // The weekly totals are recalculated once all seven days of this employee are
                    // in place.
                    CalcHoursWeek(NbrEmployee - 1);
                }

                lecteurFichier.Close();
                fs.Close();
                // show the buttons
                SetNewEmployeeButtons();
                tabPanelHoursEmp.ResumeLayout();
                // The holiday file is written only when at least one employee's calendar was
                // initialised because the file was missing.
                if (LoadCalModified)
                {
                    FnWriteEmpHoliday();
                }
            }
            catch (Exception ex)
            {
                // The current file in fn and the trail in temp are shown, then the full exception.
                // error.log in the working directory is overwritten with the trail only.
                MessageBox.Show("Erreur ouverture du fichier employe (" + fn + "\r\n" + temp + ")");
                MessageBox.Show(ex.ToString());
                string errLog = "error.log";
                StreamWriter writelog = new StreamWriter(errLog, false, System.Text.Encoding.Default);
                writelog.WriteLine(temp);
                writelog.Close();
                // ForceClose is already 1 when Close() starts closing the form.
                ForceClose = 1;
                Close();
            }
            finally
            {
                // The files an error left open are closed.
                foreach (StreamReader r in new StreamReader[] { lecteurFichier, sourceEmFile, readsmo, readsh })
                {
                    // Calling Close on a reader that the try block already closed has no further
                    // effect.
                    if (r != null) r.Close();
                }
            }

            // The grid is coloured after the finally block, so this runs whether loading finished
            // or failed.
            FnColorGrid();
        }

        /// <summary>
        /// For each of the seven days, this clears each place's day table and then handles the
        /// three slots. For each slot it counts how many employees have non-zero hours at each
        /// place and calls FnColor for every such employee with that count. For example, two
        /// employees working slot 1 at place 0 both get a count of 2. The per-place employee
        /// counters are reset after each day.
        /// </summary>
        internal void FnColorGrid()
        {
            for (int d = 0; d < 7; d++)
            {
                for (int i = 0; i < NbrActivePlace; i++)
                {
                    resetDayTableN(i, d);
                }

                for (int dt = 0; dt < 3; dt++)
                {
                    // A fresh count array is created for each slot, so counts never carry over
                    // between slots or days.
                    int[] NbrEmpPerPlaceN = new int[NbrActivePlace];
                    for (int f = 0; f < NbrActivePlace; f++)
                    {
                        NbrEmpPerPlaceN[f] = 0;
                    }

                    for (int i = 0; i < NbrEmployee; i++)
                    {
                        for (int k = 0; k < NbrActivePlace; k++)
                        {
                            if (emp[i].TabHourDayN[k, d, dt] != 0.0f)
                            {
                                NbrEmpPerPlaceN[k]++;
                            }
                        }
                    }

                    // Colouring needs the complete counts from the first pass, which is why
                    // counting and colouring are two separate loops over the employees.
                    for (int o = 0; o < NbrEmployee; o++)
                    {
                        for (int k = 0; k < NbrActivePlace; k++)
                        {
                            if (emp[o].TabHourDayN[k, d, dt] != 0.0f)
                            {
                                FnColor(o, d, dt, NbrEmpPerPlaceN[k], k);
                            }
                        }
                    }
                }

                for (int i = 0; i < NbrActivePlace; i++)
                {
                    resetNbrEmpPerCaseN(i);
                }
            }
        }

        /// <summary>
        /// Applies one "key:value" pair from an employee file to emp[n]. Keys match exactly and
        /// case-sensitively, unknown keys are ignored, and in cloud mode nothing at all is applied.
        /// int, float and bool parsing throw on bad text, and float.Parse follows the current
        /// culture's decimal separator.
        /// </summary>
        internal void FnLoadEmpData(int n, string c1, string c2)
        {
            if (isCloud)
                return;

            if (c1 == "EMAIL")
                emp[n].email = c2;
            if (c1 == "Etudiant")
                emp[n].Etudiant = bool.Parse(c2);
            if (c1 == "MaxHoursWeek")
                emp[n].MaxHoursWeek = float.Parse(c2);
            if (c1 == "MaxHoursMonth")
                emp[n].MaxHoursMonth = float.Parse(c2);
            if (c1 == "KM")
                emp[n].KM = float.Parse(c2);
            if (c1 == "DateOut")
                emp[n].DateOut = c2;
            if (c1 == "SISnr")
                emp[n].SISnr = c2;
            if (c1 == "StartStuYear")
                emp[n].StartStudentYear = int.Parse(c2);
            if (c1 == "StartStudentNbrDays")
                emp[n].StartStudentNbrDays = int.Parse(c2);
            if (c1 == "PrimaryPlace")
                emp[n].PrimaryPlace = int.Parse(c2);
            if (c1 == "StartStudentNbrDaysHoliday")
                emp[n].StartStudentNbrDaysHoliday = int.Parse(c2);
            if (c1 == "NbrHolidayPerYear")
                emp[n].NbrHolidayPerYear = float.Parse(c2);
            if (c1 == "PRINTCOL")
                emp[n].PrintCol = int.Parse(c2);
            if (c1 == "rate")
                emp[n].Rate = float.Parse(c2);
            // An EmpID key here takes precedence, because FNLoadEmployee builds the
            // "FirstName.LastName" fallback only when EmpID is still empty.
            if (c1 == "EmpID")
                emp[n].EmpID = c2;
            if (c1 == "accompte")
                emp[n].accompte = float.Parse(c2);
            if (c1 == "cohab")
                emp[n].cohab = int.Parse(c2);
            if (c1 == "conjoint")
                emp[n].conjoint = int.Parse(c2);
            if (c1 == "contrat")
                emp[n].contrat = int.Parse(c2);
            if (c1 == "enfantACharge")
                emp[n].enfantACharge = int.Parse(c2);
            if (c1 == "etatCivil")
                emp[n].etatCivil = int.Parse(c2);
            if (c1 == "essai")
                emp[n].essai = int.Parse(c2);
            if (c1 == "fonction")
                emp[n].fonction = int.Parse(c2);
            // isOut set here makes FNLoadEmployee skip the seven-day history load for this
            // employee.
            if (c1 == "isOut")
                emp[n].isOut = bool.Parse(c2);
            if (c1 == "EXTRA_ETD")
                emp[n].etudiantExtra = bool.Parse(c2);
            if (c1 == "MANAGER")
                emp[n].manager = bool.Parse(c2);
            if (c1 == "MultiPOS")
                emp[n].SetMultiPOS(bool.Parse(c2));
        }

        /// <summary>
        /// Applies one configuration "key:value" pair to form-level settings. Unknown keys are
        /// ignored, and bad numbers or booleans throw.
        /// </summary>
        private void FnLoadCfgData(string c1, string c2)
        {
            if (c1 == "alertHWMaxEmp")
                alertHWMaxEmp = bool.Parse(c2);
            if (c1 == "alertDayStudent")
                alertDayStudent = bool.Parse(c2);
            if (c1 == "alertSchoolDayStudent")
                alertSchoolDayStudent = int.Parse(c2);
            if (c1 == "alertHolidayStudent")
                alertHolidayStudent = int.Parse(c2);
            if (c1 == "alertNbrDayExtra")
                alertNbrDayExtra = int.Parse(c2);
            if (c1 == "ShowPlaceListing")
                ShowPlaceListing = bool.Parse(c2);
            if (c1 == "SplitPlaceListing")
                SplitPlaceListing = bool.Parse(c2);
            if (c1 == "ReportToXLS")
                ReportToXLS = bool.Parse(c2);
            if (c1 == "LblPlage0")
                LblPlage0 = c2;
            if (c1 == "LblPlage1")
                LblPlage1 = c2;
            if (c1 == "LblPlage2")
                LblPlage2 = c2;
            // The cloud checks run on every call whatever the key, so CodeClientPerso is fetched
            // again for each configuration line. Each forced value comes after its key's
            // assignment, so in cloud mode it wins over the file.
            if (isCloud)
                CodeClientPerso = settingMgr.GetCodeUploadPlanningFromDB();
            if (c1 == "CheckDispo")
                CheckDispo = bool.Parse(c2);
            if (isCloud)
                CheckDispo = false;
            if (c1 == "autoUploadPlanning")
                autoUploadPlanning = bool.Parse(c2);
            if (isCloud)
                autoUploadPlanning = false;
            if (c1 == "OnlineColorNames")
                OnlineColorNames = bool.Parse(c2);
            if (isCloud)
                OnlineColorNames = false;
            if (c1 == "OnlineColorBackground")
                OnlineColorBackground = bool.Parse(c2);
            if (isCloud)
                OnlineColorBackground = true;
            if (c1 == "AutoSyncDBEmployee")
                AutoSyncDBEmployee = bool.Parse(c2);
            if (c1 == "NbrListingWeekPerPage")
                NbrListingWeekPerPage = int.Parse(c2);
            if (c1 == "ShowTotal")
                ShowTotal = bool.Parse(c2);
            if (c1 == "ShowCollegueInXlsListing")
                ShowCollegueInXlsListing = bool.Parse(c2);
            if (c1 == "AutoCleanUpAfterNDays")
                AutoCleanUpAfterNDays = int.Parse(c2);
            if (c1 == "AutoCleanUp")
                AutoCleanUp = bool.Parse(c2);
            if (c1 == "AutoCleanUpAfterNWeeksOnline")
                AutoCleanUpAfterNWeeksOnline = int.Parse(c2);
            if (c1 == "AutoCleanUpOnline")
                AutoCleanUpOnline = bool.Parse(c2);
            // The value is "hours-minutes"; for example, "7-30" gives 7 hours 30 minutes. Only the
            // time of day carries meaning, since the date part is fixed. A value without "-"
            // throws on the second index.
            if (c1 == "averageHoursPerDay")
                averageHoursPerDay = new DateTime(2013, 1, 1, int.Parse(c2.Split(new char[] {'-'})[0]), int.Parse(c2.Split(new char[] {'-'})[1]), 0);
            if (c1 == "NumFraisVetements")
                NumFraisVetements = float.Parse(c2);
            if (c1 == "NumFraisDeplacement")
                NumFraisDeplacement = float.Parse(c2);
            if (c1 == "nomGestionnaire")
                nomGestionnaire = c2;
            // The language is stored in the shared PgmConfig instance, which the save error
            // message below reads.
            if (c1 == "LANGUAGE")
                PgmConfig.Instance.setLanguage(LanguageExtension.getLanguageForString(c2));
        }

        private void BTNSave_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Rewrites activity.dat from scratch with one line per activity entry, for every employee
        /// in order. The file is truncated first, so with no entries it ends up empty.
        /// </summary>
        internal void FnSaveEmpActivity()
        {
            // Write the activity
            StreamWriter writeemp = null;
            try
            {
                string fn = Path.Combine(SavedApplicationPath, "data\\activity\\activity.dat");
                writeemp = new StreamWriter(fn, false, System.Text.Encoding.Default);
                for (int i = 0; i < NbrEmployee; i++)
                {
                    for (int ict = 0; ict < emp[i].NbrERAct; ict++)
                    {
                        string tmpEr = string.Empty;
                        // Each line is "ERAct" followed by EmpID, DOW, start, stop, dispo and
                        // detail separated by colons, then a fixed run of trailing colons.
                        tmpEr = "ERAct:" + emp[i].ERAct[ict].EmpID + ":" + emp[i].ERAct[ict].DOW + ":" + emp[i].ERAct[ict].HHMMSta + ":" + emp[i].ERAct[ict].HHMMSto + ":" + emp[i].ERAct[ict].dispo + ":" + emp[i].ERAct[ict].detail + ":::::::::::::::::::::::::::::::::::::::::";
                        writeemp.WriteLine(tmpEr);
                    }
                }

                writeemp.Close();
            }
            catch (Exception ex)
            {
                // The error is shown only when the language is French or English. Under any other
                // language nothing is displayed.
                if (PgmConfig.Instance.getLanguage() == Language.FR)
                    MessageBox.Show("Erreur lors de la sauvegarde des données . " + "\r\n" + ex.Message, "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
                else if (PgmConfig.Instance.getLanguage() == Language.EN)
                    MessageBox.Show("Error while saving data . " + "\r\n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // This closes the writer when an exception came before the Close in the try block.
                // After a successful write, the second Close has no effect.
                if (writeemp != null) writeemp.Close();
            }
        }
    }
}
