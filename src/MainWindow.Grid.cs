using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace horaire
{
    public partial class MainWindow : Form
    {
        /// <summary>
        /// The number of place slots, the same as employe.NbrHorairesMax: the place index is shared
        /// with the employees' hour tables.
        /// </summary>
        internal const int NbrHorairesMax = 99;

        /// <summary>
        /// Builds place i's panel in FLPMain: the place label on the left above the five button
        /// columns of the hours table, then one column per day under which the day's three periods
        /// show, hour by hour, how many employees work (CaseN).
        /// </summary>
        internal void FnInitPanel(int i)
        {
            TabViewPan[i] = new myPanel();
            TabViewPan[i].Size = new Size(1240, 88);
            TabViewPan[i].BorderStyle = BorderStyle.FixedSingle;

            LabelPlace[i] = new LabelSum();
            LabelPlace[i].setPlaceName(entr[i].usualName);
            LabelPlace[i].Name = "LabelPlace|" + i;
            LabelPlace[i].Location = new Point(16, 0);
            LabelPlace[i].Size = new Size(100, 86);
            LabelPlace[i].Font = new Font("Microsoft Sans Serif", 7.5F, FontStyle.Bold);
            LabelPlace[i].FlatStyle = FlatStyle.Flat;
            LabelPlace[i].Cursor = Cursors.Hand;
            LabelPlace[i].Text = LabelPlace[i].getLabelText();
            LabelPlace[i].Click += new EventHandler(this.LabelPlace_Click);
            TabViewPan[i].Controls.Add(LabelPlace[i]);

            // Each day column is as wide as the day column of the hours table below (button + 5).
            for (int d = 0; d < 7; d++)
            {
                int x = 116 + d * 120;
                ButtonDays[i, d] = new Button();
                ButtonDays[i, d].Name = "ButtonDays|" + i + "|" + d;
                ButtonDays[i, d].Location = new Point(x, 0);
                ButtonDays[i, d].Size = new Size(115, 36);
                ButtonDays[i, d].FlatStyle = FlatStyle.Flat;
                ButtonDays[i, d].Cursor = Cursors.Hand;
                ButtonDays[i, d].Click += new EventHandler(this.ButtonDays_Click);
                TabViewPan[i].Controls.Add(ButtonDays[i, d]);

                // 24 cells of 4 pixels per period, one row per period.
                for (int tt = 0; tt < 3; tt++)
                {
                    for (int h = 0; h < 24; h++)
                    {
                        CaseN[i, d, tt, h] = new Label();
                        CaseN[i, d, tt, h].Location = new Point(x + 9 + h * 4, 39 + tt * 10);
                        CaseN[i, d, tt, h].Size = new Size(4, 9);
                        CaseN[i, d, tt, h].BackColor = Color.White;
                        TabViewPan[i].Controls.Add(CaseN[i, d, tt, h]);
                    }
                }

                LabelPlageHoraire[i, d] = new Label();
                LabelPlageHoraire[i, d].Location = new Point(x, 70);
                LabelPlageHoraire[i, d].Size = new Size(115, 14);
                LabelPlageHoraire[i, d].Font = new Font("Microsoft Sans Serif", 6F);
                LabelPlageHoraire[i, d].Visible = false;
                TabViewPan[i].Controls.Add(LabelPlageHoraire[i, d]);
            }

            FLPMain.Controls.Add(TabViewPan[i]);
            FLPMain.SetFlowBreak(TabViewPan[i], true);
        }

        /// <summary>
        /// The employee hours panel sits in FLPMain between place 0 and the other places;
        /// FnInittabPanelHoursEmp then puts the table into it.
        /// </summary>
        internal void FnInitPanelHours()
        {
            // The table gets the panel's width less 100: 1140 holds its 15 columns and a scroll bar.
            PanelHoursEmp.Size = new Size(1240, 400);
            FLPMain.Controls.Add(PanelHoursEmp);
            FLPMain.SetFlowBreak(PanelHoursEmp, true);
            // The footer buttons fill their whole 25-pixel cell, as the row buttons do, so that
            // their text has room.
            BtnNewEmp.Margin = BTPGen.Margin = BTPGenReport.Margin = BTMGen.Margin = new Padding(0);
            BTMailGenWeeklyPlanning.Margin = BTMailGenMonthlyPlanning.Margin = new Padding(0);
        }

        internal void FnInitPanelNotification()
        {
            lblNotification.Dock = DockStyle.Fill;
            panelNotification.Controls.Add(lblNotification);
        }

        /// <summary>
        /// Draws employee n at row n of the hours table: X R S M K, the seven day totals, the week
        /// total, the name and the week's template letter, in the employee's colour.
        /// </summary>
        internal void DrawEmployee(int n)
        {
            string[] tips = new string[5];
            if (PgmConfig.Instance.getLanguage() == Language.FR)
            {
                tips = new string[] { "Supprimer l'employé", "Imprimer le rapport mensuel", "Imprimer le résumé hebdomadaire", "Imprimer le résumé mensuel", "Horaires prédéfinis (A, B, C, D)" };
            }
            else if (PgmConfig.Instance.getLanguage() == Language.EN)
            {
                tips = new string[] { "Delete the worker", "Print the monthly report", "Print the weekly summary", "Print the monthly summary", "Predefined plannings (A, B, C, D)" };
            }

            // The row may still hold the footer drawn below the shorter list, with its empty label
            // one row lower; SetNewEmployeeButtons puts the buttons back below the new row.
            List<Control> footer = new List<Control>();
            if (tabPanelHoursEmp.Controls.Contains(BtnNewEmp) && tabPanelHoursEmp.GetCellPosition(BtnNewEmp).Row == n)
            {
                foreach (Control c in tabPanelHoursEmp.Controls)
                {
                    int row = tabPanelHoursEmp.GetCellPosition(c).Row;
                    if (row == n || row == n + 1)
                    {
                        footer.Add(c);
                    }
                }
            }
            foreach (Control c in footer)
            {
                tabPanelHoursEmp.Controls.Remove(c);
            }

            BtnDel[n] = FnNewRowButton("X", "BtnDel|" + n, this.BtnDel_Click);
            TTipDel[n] = new ToolTip();
            TTipDel[n].SetToolTip(BtnDel[n], tips[0]);
            BtnPrtReport[n] = FnNewRowButton("R", "BtnPrtReport|" + n, this.BtnPrtReport_Click);
            TTipPrtReport[n] = new ToolTip();
            TTipPrtReport[n].SetToolTip(BtnPrtReport[n], tips[1]);
            BtnPrtHebdo[n] = FnNewRowButton("S", "BtnPrtHebdo|" + n, this.BtnPrtHebdo_Click);
            TTipPrtHebdo[n] = new ToolTip();
            TTipPrtHebdo[n].SetToolTip(BtnPrtHebdo[n], tips[2]);
            BtnPrtMensu[n] = FnNewRowButton("M", "BtnPrtMensu|" + n, this.BtnPrtMensu_Click);
            TTipPrtMensu[n] = new ToolTip();
            TTipPrtMensu[n].SetToolTip(BtnPrtMensu[n], tips[3]);

            CaseEmpChkBxPrint[n] = new CheckBox();
            CaseEmpChkBxPrint[n].Name = "CaseEmpChkBxPrint|" + n;
            CaseEmpChkBxPrint[n].Dock = DockStyle.Fill;

            tabPanelHoursEmp.Controls.Add(BtnDel[n], 0, n);
            tabPanelHoursEmp.Controls.Add(BtnPrtReport[n], colR, n);
            tabPanelHoursEmp.Controls.Add(BtnPrtHebdo[n], colS, n);
            tabPanelHoursEmp.Controls.Add(BtnPrtMensu[n], colM, n);
            tabPanelHoursEmp.Controls.Add(CaseEmpChkBxPrint[n], 4, n);

            // Black text on a light colour, white on a dark one (FrmTest.DGVRecolorCellBasedOnValue).
            Color c1 = Color.FromArgb(emp[n].ColorA, emp[n].ColorR, emp[n].ColorG, emp[n].ColorB);
            Color c2 = Color.White;
            if ((emp[n].ColorR > 128) || (emp[n].ColorG > 128) || (emp[n].ColorB > 128))
            {
                c2 = Color.Black;
            }
            for (int d = 0; d < 7; d++)
            {
                CaseHDaily[n, d] = FnNewRowLabel("", "CaseHDaily|" + n + "|" + d, Color.White, Color.Black);
                tabPanelHoursEmp.Controls.Add(CaseHDaily[n, d], 5 + d, n);
            }
            CaseHWeek[n] = FnNewRowLabel("", "CaseHWeek|" + n, Color.White, Color.Black);
            CaseHWeek[n].Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold);
            tabPanelHoursEmp.Controls.Add(CaseHWeek[n], 12, n);

            CaseEmp[n] = FnNewRowLabel(emp[n].FirstName + " " + emp[n].LastName, "CaseEmp|" + n, c1, c2);
            CaseEmp[n].TextAlign = ContentAlignment.MiddleLeft;
            CaseEmp[n].AutoEllipsis = true;
            CaseEmp[n].Cursor = Cursors.Hand;
            CaseEmp[n].Click += new EventHandler(this.CaseEmp_Click);
            tabPanelHoursEmp.Controls.Add(CaseEmp[n], colEmp, n);

            // The letter of the week's template; FNLoadEmployee puts the one of the displayed week
            // here in file mode, H being the default it writes.
            CaseEmpHoraireNbr[n] = FnNewRowLabel(emp[n].getHrLetter() != "" ? emp[n].getHrLetter() : "H", "CaseEmpHoraireNbr|" + n, Color.Gainsboro, Color.Black);
            CaseEmpHoraireNbr[n].Cursor = Cursors.Hand;
            CaseEmpHoraireNbr[n].Click += new EventHandler(this.CaseEmpHoraireNbr_Click);
            TTipHoraireNbr[n] = new ToolTip();
            TTipHoraireNbr[n].SetToolTip(CaseEmpHoraireNbr[n], tips[4]);
            tabPanelHoursEmp.Controls.Add(CaseEmpHoraireNbr[n], 14, n);

            FnShowEmployeeRow(n);
        }

        private Button FnNewRowButton(string text, string name, EventHandler click)
        {
            Button b = new Button();
            b.Text = text;
            b.Name = name;
            b.Font = new Font("Courier New", 7, FontStyle.Bold);
            b.FlatStyle = FlatStyle.Flat;
            b.Cursor = Cursors.Hand;
            b.TabStop = false;
            b.Dock = DockStyle.Fill;
            b.Margin = new Padding(0);
            b.Click += click;
            return b;
        }

        private myLabel FnNewRowLabel(string text, string name, Color back, Color fore)
        {
            myLabel l = new myLabel();
            l.Text = text;
            l.Name = name;
            l.BackColor = back;
            l.ForeColor = fore;
            l.TextAlign = ContentAlignment.MiddleCenter;
            l.Dock = DockStyle.Fill;
            l.Margin = new Padding(1);
            return l;
        }

        /// <summary>
        /// Shows or hides row n as the place or zone filter says (the same rule as FrmMailCom: a
        /// zone list first, then ShowOnlySoc, on the employee's PrimaryPlace).
        /// </summary>
        private void FnShowEmployeeRow(int n)
        {
            bool show = FnIsPlaceShown(emp[n].PrimaryPlace);
            tabPanelHoursEmp.RowStyles[n].Height = show ? 25 : 0;
            BtnDel[n].Visible = BtnPrtReport[n].Visible = BtnPrtHebdo[n].Visible = BtnPrtMensu[n].Visible = show;
            CaseEmpChkBxPrint[n].Visible = CaseHWeek[n].Visible = CaseEmp[n].Visible = CaseEmpHoraireNbr[n].Visible = show;
            for (int d = 0; d < 7; d++)
            {
                CaseHDaily[n, d].Visible = show;
            }
        }

        private bool FnIsPlaceShown(int p)
        {
            if (listSocForZoneFiltering.Count > 0)
            {
                return listSocForZoneFiltering.Contains(p);
            }
            return ShowOnlySoc == 0 || p == ShowOnlySoc - 1;
        }

        /// <summary>
        /// The cloud counterpart of FNLoadEmployee's drawing: every employee of e gets its row, then
        /// the footer goes below the last one. The hours come later (FnLoadHorairesForWeekCloud).
        /// </summary>
        internal void FnDrawEmployeeCloud(employe[] e)
        {
            tabPanelHoursEmp.SuspendLayout();
            NbrEmployee = 0;
            for (int i = 0; i < settingMgr.MaxEmpDALDENIA && e[i] != null; i++)
            {
                NbrEmployee = i + 1;
                DrawEmployee(i);
            }
            SetNewEmployeeButtons();
            tabPanelHoursEmp.ResumeLayout();
        }

        /// <summary>
        /// Puts the week's planned shifts into the employees, the reverse of
        /// employe.GetListEZPlanningHoraireForCurrentData, then computes their day and week totals.
        /// </summary>
        internal void FnLoadHorairesForWeekCloud(DateTime monday)
        {
            List<EZH_Planning_Horaire> list = EZH_Planning_Horaire_Manager.GetListPlanningHoraireForDaysPeriod(monday, monday.AddDays(6));
            foreach (EZH_Planning_Horaire h in list)
            {
                int d = (h.DateTimeStart.Date - monday.Date).Days;
                for (int i = 0; i < NbrEmployee; i++)
                {
                    if (emp[i].DBID == h.DBIDEmp)
                    {
                        emp[i].TabHourDayN[h.IDMainPOS, d, h.PlageHoraire] = h.HoursWorked;
                        emp[i].TabHourTTStartN[h.IDMainPOS, d, h.PlageHoraire] = int.Parse(h.DateTimeStart.ToString("HHmm"));
                        emp[i].TabHourTTEndN[h.IDMainPOS, d, h.PlageHoraire] = int.Parse(h.DateTimeStop.ToString("HHmm"));
                        emp[i].TabHourTTHSH[h.IDMainPOS, d, h.PlageHoraire] = h.HSHHours;
                    }
                }
            }
            for (int i = 0; i < NbrEmployee; i++)
            {
                for (int d = 0; d < 7; d++)
                {
                    CalcHoursDaily(i, d);
                }
                CalcHoursWeek(i);
            }
        }

        /// <summary>
        /// One more employee (o) works in period dt of day d at place k, where n work in all: each
        /// hour cell the employee covers counts one more, and takes the colour of its count (1
        /// orange, 2 gold, 3 or more green).
        /// </summary>
        internal void FnColor(int o, int d, int dt, int n, int k)
        {
            NbrEmpPerCaseN[k, d, dt] = n;
            int start = emp[o].TabHourTTStartN[k, d, dt] / 100;
            // A period ending on a started hour covers that hour; one ending after midnight runs
            // to the end of the day.
            int stop = (emp[o].TabHourTTEndN[k, d, dt] + 99) / 100;
            if (stop <= start || stop > 24)
            {
                stop = 24;
            }
            for (int h = start; h < stop; h++)
            {
                CaseNN[k, d, dt, h]++;
                if (CaseNN[k, d, dt, h] == 1)
                    CaseN[k, d, dt, h].BackColor = Color.Orange;
                else if (CaseNN[k, d, dt, h] == 2)
                    CaseN[k, d, dt, h].BackColor = Color.Gold;
                else
                    CaseN[k, d, dt, h].BackColor = Color.LimeGreen;
            }
        }

        internal void resetDayTableN(int i, int d)
        {
            for (int tt = 0; tt < 3; tt++)
            {
                for (int h = 0; h < 24; h++)
                {
                    CaseNN[i, d, tt, h] = 0;
                    CaseN[i, d, tt, h].BackColor = Color.White;
                }
            }
        }

        internal void resetNbrEmpPerCaseN(int i)
        {
            for (int d = 0; d < 7; d++)
            {
                for (int tt = 0; tt < 3; tt++)
                {
                    NbrEmpPerCaseN[i, d, tt] = 0;
                }
            }
        }

        /// <summary>
        /// Employee i's hours on day d over every active place, in its day cell.
        /// </summary>
        internal void CalcHoursDaily(int i, int d)
        {
            float h = 0;
            for (int p = 0; p < NbrActivePlace; p++)
            {
                h += emp[i].GetNbrHourPerPosPerDay(d, p);
            }
            CaseHDaily[i, d].Text = h == 0 ? "" : h.ToString();
            if (h == 0)
            {
                CaseHDaily[i, d].BackColor = Color.White;
                CaseHDaily[i, d].ForeColor = Color.Black;
            }
            else
            {
                CaseHDaily[i, d].BackColor = CaseEmp[i].BackColor;
                CaseHDaily[i, d].ForeColor = CaseEmp[i].ForeColor;
            }
        }

        /// <summary>
        /// Employee i's week per place (TabHoursWeekN, read by the weekly summary) and in all.
        /// </summary>
        internal void CalcHoursWeek(int i)
        {
            float h = 0;
            for (int p = 0; p < NbrActivePlace; p++)
            {
                emp[i].TabHoursWeekN[p] = emp[i].GetNbrHourPerPosPerWeek(p);
                h += emp[i].TabHoursWeekN[p];
            }
            emp[i].SetHoursWeek(h);
            CaseHWeek[i].Text = h.ToString();
        }

        /// <summary>
        /// Writes day d and place k's hours (every employee) on its button and returns them.
        /// </summary>
        internal float setTextOnBTNDays(int k, int j)
        {
            string[] days = new string[7];
            if (PgmConfig.Instance.getLanguage() == Language.FR)
            {
                days = new string[] { "Lundi", "Mardi", "Mercredi", "Jeudi", "Vendredi", "Samedi", "Dimanche" };
            }
            else if (PgmConfig.Instance.getLanguage() == Language.EN)
            {
                days = new string[] { "Monday", "Tuesday", "Wednesday", "Thursday", "Friday", "Saturday", "Sunday" };
            }
            float h = 0;
            for (int i = 0; i < NbrEmployee; i++)
            {
                h += emp[i].GetNbrHourPerPosPerDay(j, k);
            }
            tabHoursPerPOSPerDay[k, j] = h;
            ButtonDays[k, j].Text = days[j] + " " + TabDateWeek[j] + "\r\n" + h + "h";
            return h;
        }

        internal void setTextOnBTNDays()
        {
            for (int k = 0; k < NbrActivePlace; k++)
            {
                for (int j = 0; j < 7; j++)
                {
                    setTextOnBTNDays(k, j);
                }
            }
        }

        /// <summary>
        /// Place i's week total from its day buttons, as MainWindow_Load adds them up.
        /// </summary>
        internal void setTextOnLBLPlace(int i)
        {
            LabelPlace[i].initSum();
            for (int j = 0; j < 7; j++)
            {
                LabelPlace[i].addToSum(setTextOnBTNDays(i, j));
            }
            LabelPlace[i].Text = LabelPlace[i].getLabelText();
        }

        /// <summary>
        /// Shows (1) or hides (0) the periods of each day under the day's hour cells.
        /// </summary>
        internal void FNBTShowHour(int i)
        {
            ShowHourLbl = i;
            for (int p = 0; p < NbrActivePlace; p++)
            {
                for (int d = 0; d < 7; d++)
                {
                    string text = "";
                    for (int tt = 0; tt < 3; tt++)
                    {
                        text += FnHourText(TabHoraireNStart[p, d, tt]) + "-" + FnHourText(TabHoraireNStop[p, d, tt]) + " ";
                    }
                    LabelPlageHoraire[p, d].Text = text.Trim();
                    LabelPlageHoraire[p, d].Visible = i == 1;
                }
            }
        }

        /// <summary>
        /// An HHmm time as "14" or "14:30".
        /// </summary>
        private string FnHourText(int hhmm)
        {
            return hhmm % 100 == 0 ? (hhmm / 100).ToString() : (hhmm / 100) + ":" + (hhmm % 100).ToString("00");
        }

        /// <summary>
        /// Every total and colour again, after hours changed in memory.
        /// </summary>
        internal void FnRefreshGrid()
        {
            for (int i = 0; i < NbrEmployee; i++)
            {
                CalcHoursWeek(i);
            }
            FnColorGrid();
            for (int p = 0; p < NbrActivePlace; p++)
            {
                setTextOnLBLPlace(p);
            }
        }

        /// <summary>
        /// An empty grid before a reload: no employee, no row, no coloured cell.
        /// </summary>
        internal void FnReinitAll()
        {
            tickedEmpID.Clear();
            tabPanelHoursEmp.SuspendLayout();
            for (int i = 0; i < NbrEmployee; i++)
            {
                // An employee created without being drawn (the demo) has no row yet.
                if (CaseEmpChkBxPrint[i] != null && CaseEmpChkBxPrint[i].Parent == tabPanelHoursEmp && CaseEmpChkBxPrint[i].Checked)
                {
                    tickedEmpID.Add(emp[i].EmpID);
                }
                tabPanelHoursEmp.RowStyles[i].Height = 25;
            }
            List<Control> rows = new List<Control>();
            foreach (Control c in tabPanelHoursEmp.Controls)
            {
                rows.Add(c);
            }
            tabPanelHoursEmp.Controls.Clear();
            // The footer buttons are kept for SetNewEmployeeButtons; every row control goes.
            foreach (Control c in rows)
            {
                if (c != BtnNewEmp && c != BTPGen && c != BTPGenReport && c != BTMGen && c != BTMailGenWeeklyPlanning && c != BTMailGenMonthlyPlanning)
                {
                    c.Dispose();
                }
            }
            tabPanelHoursEmp.ResumeLayout();
            emp = new employe[settingMgr.MaxEmpDALDENIA];
            NbrEmployee = 0;
            for (int p = 0; p < NbrActivePlace; p++)
            {
                for (int d = 0; d < 7; d++)
                {
                    resetDayTableN(p, d);
                }
                resetNbrEmpPerCaseN(p);
                LabelPlace[p].initSum();
            }
        }

        /// <summary>
        /// The "K" ticks of the employees (by EmpID), kept by FnReinitAll for loadCheckBoxStatus, so
        /// that they stay when the grid is drawn again.
        /// </summary>
        private List<string> tickedEmpID = new List<string>();

        private void loadCheckBoxStatus()
        {
            for (int i = 0; i < NbrEmployee; i++)
            {
                CaseEmpChkBxPrint[i].Checked = tickedEmpID.Contains(emp[i].EmpID);
            }
        }

        /// <summary>
        /// The licence's limit (MaxEmp) is checked before NewEmployee opens. In cloud mode the
        /// new employees get their database id, which the insert does not give back.
        /// </summary>
        private void BtnNewEmp_Click(object sender, EventArgs e)
        {
            if (NbrEmployee >= MaxEmp)
            {
                if (PgmConfig.Instance.getLanguage() == Language.FR)
                {
                    MessageBox.Show("Votre licence est limitée à " + MaxEmp + " employés.", "Attention", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else if (PgmConfig.Instance.getLanguage() == Language.EN)
                {
                    MessageBox.Show("Your licence is limited to " + MaxEmp + " workers.", "Attention", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                return;
            }
            NewEmployee newEmployee = new NewEmployee(this);
            newEmployee.ShowDialog();
            if (isCloud)
            {
                for (int i = 0; i < NbrEmployee; i++)
                {
                    if (emp[i].DBID == null)
                    {
                        emp[i].DBID = EmployeeManager.GetDBIDforEmpID(emp[i].EmpID);
                    }
                }
            }
        }
    }
}
