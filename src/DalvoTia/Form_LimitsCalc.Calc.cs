using System;
using System.Collections.Generic;
using System.Data;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.XtraEditors;

namespace DalvoTia
{
    public partial class form_LimitsCalc
    {
        DataTable dt;
        Dictionary<string, DataRow> rows;

        /// <summary>
        /// "Расчет": builds the table of report `type` for the year in tGod and binds it to the grid.
        /// 0/1/2: limits of the user's organisation by KBK against the plan-schedule / plan / both;
        /// 3: final positions of the plan-schedule against the contracts naming them;
        /// 4: the same as 0-2 for all organisations. Plan KBKs "000 0000 0000000000 <ВР>" get the limits of
        /// that ВР where tBAU (OKOPF ending 01/03: autonomous, budget institutions) or tKU (the others) lists it;
        /// 5: by IKZ, plan-schedule maximum price against notices and contracts;
        /// 6: by IKZ of the plan, plan against plan-schedule for the four years.
        /// Column names are the ones the print code and the row colouring read.
        /// </summary>
        private void bCalc_Click(object sender, EventArgs e)
        {
            try
            {
                god = Convert.ToInt32(tGod.EditValue);
                string sGod = god.ToString();
                rows = new Dictionary<string, DataRow>();
                switch (type)
                {
                    case 3: dt = Table("name:Наименование;kbk:КБК;number:Номер закупки;sum_pg:Сумма ПГ;sum_dog:Сумма контрактов;otkl:Отклонение"); break;
                    case 4: dt = Table("org;name:Организация;kbk:КБК;limit:Лимит;sum_pz:План закупок;sum_pg:План-график;otkl:Лимит - ПЗ;otkl1:Лимит - ПГ"); break;
                    case 5: dt = Table("org;name:Организация;ikz:ИКЗ;sum_pg:Макс. цена (ПГ);sum_izv:Извещения;sum_dog:Контракты;otkl:ПГ - извещения;otkl1:ПГ - контракты"); break;
                    case 6:
                        dt = Table("org;name:Организация;ikz:ИКЗ;pz:ПЗ тек. год;pz1:ПЗ 1-й год;pz2:ПЗ 2-й год;pzp:ПЗ послед.;pg:ПГ тек. год;pg1:ПГ 1-й год;pg2:ПГ 2-й год;pgp:ПГ послед.;"
                            + "otkl:Откл. тек. год;otkl1:Откл. 1-й год;otkl2:Откл. 2-й год;otkl3:Откл. послед.;npz:№ в ПЗ;npg:№ в ПГ;itog_pz:Итог. ПЗ;itog_pg:Итог. ПГ");
                        break;
                    default: dt = Table("kbk:КБК;limit:Лимит;sum_pz:План закупок;sum_pg:План-график;otkl:Отклонение"); break;
                }
                using (Session ses = SOLRILIAGlobal.oXpo.Get_Session("", false))
                {
                    set_Org myOrg = SOLRILIAGlobal.oXpo.GetOrgBySession(ses);
                    CriteriaOperator cYear = CriteriaOperator.Parse("year==?", god), cGod = CriteriaOperator.Parse("fin_god==?", sGod);
                    if (type == 3)
                    {
                        // A contract counts for the first final position it names (itogpg, as the import writes
                        // the position's type) or whose IKZ it carries.
                        XPCollection<set_FinancesPG> fins = new XPCollection<set_FinancesPG>(ses, CriteriaOperator.Parse("org==? and year==?", myOrg, god));
                        foreach (set_FinancesPG f in fins) Add(Row("#" + f.Oid, f.type == null ? f.name : f.type.name, Kbk(f.kbk), f.number), "sum_pg", f.amount);
                        foreach (set_Dogovor d in new XPCollection<set_Dogovor>(ses, CriteriaOperator.Parse("Org==? and year==?", myOrg, god)))
                            foreach (set_FinancesPG f in fins)
                                if ((!string.IsNullOrEmpty(d.itogpg) && d.itogpg == (f.type == null ? f.name : f.type.name)) || (!string.IsNullOrEmpty(d.ikz) && Ikz(d.ikz, "000") == Ikz(f.ikz, "000")))
                                { Add(rows["#" + f.Oid], "sum_dog", d.SumDog); break; }
                    }
                    else if (type == 5)
                    {
                        foreach (set_PlanGrafikZak p in new XPCollection<set_PlanGrafikZak>(ses, cGod))
                            if (p.zakupka != null && p.zakupka.code != null) Add(OrgRow(p.org, Ikz(p.zakupka.code.ikz, p.num_in_ikz)), "sum_pg", p.max_price);
                        foreach (set_FinancesPG f in new XPCollection<set_FinancesPG>(ses, cYear)) Add(OrgRow(f.org, f.ikz), "sum_pg", f.amount);
                        foreach (set_Lot l in new XPCollection<set_Lot>(ses, CriteriaOperator.Parse("notification.year==?", god)))
                            Add(OrgRow(l.org ?? l.notification.org, l.ikz), "sum_izv", l.maxPrice);
                        foreach (set_Dogovor d in new XPCollection<set_Dogovor>(ses, cYear)) Add(OrgRow(d.Org, d.ikz), "sum_dog", d.SumDog);
                    }
                    else if (type == 6)
                    {
                        foreach (set_PlanZak p in new XPCollection<set_PlanZak>(ses, cGod))
                            if (p.zakupka != null && p.zakupka.code != null)
                                Side(OrgRow(p.org, Ikz(p.zakupka.code.ikz, "000")), "pz", p.zakupka.code.numberPZ, false, p.fin_obes_tek, p.fin_obes_1god, p.fin_obes_2god, p.fin_obes_posled);
                        foreach (set_FinancesPZ f in new XPCollection<set_FinancesPZ>(ses, cYear))
                            Side(OrgRow(f.org, Ikz(f.ikz, "000")), "pz", f.numInPz, true, f.amount, f.amount1, f.amount2, f.amount_posl);
                        foreach (set_PlanGrafikZak p in new XPCollection<set_PlanGrafikZak>(ses, cGod))
                            if (p.zakupka != null && p.zakupka.code != null)
                                Side(OrgRow(p.org, Ikz(p.zakupka.code.ikz, "000")), "pg", p.num_in_ikz, false, p.pl_fin_god, p.pl_1god, p.pl_2god, p.pl_posled);
                        foreach (set_FinancesPG f in new XPCollection<set_FinancesPG>(ses, cYear))
                            Side(OrgRow(f.org, Ikz(f.ikz, "000")), "pg", f.numInPg, true, f.amount, f.amount1, f.amount2, f.amount3);
                    }
                    else
                    {
                        // Plans first, so that the limits can join the "000" rows the plans made. A purchase's KBK sums
                        // count once, however many positions it has.
                        HashSet<string> seen = new HashSet<string>();
                        foreach (set_PlanZak p in new XPCollection<set_PlanZak>(ses, cGod))
                            if (p.zakupka != null && seen.Add("z" + p.zakupka.Oid)) foreach (set_KbkPayments k in p.zakupka.KBKs) Add(KbkRow(p.org, Kbk(k.kbk), myOrg), "sum_pz", k.fin);
                        foreach (set_FinancesPZ f in new XPCollection<set_FinancesPZ>(ses, cYear)) Add(KbkRow(f.org, Kbk(f.kbk), myOrg), "sum_pz", f.amount);
                        foreach (set_PlanGrafikZak p in new XPCollection<set_PlanGrafikZak>(ses, cGod))
                            if (p.zakupka != null && seen.Add("g" + p.zakupka.Oid)) foreach (set_KbkPayments k in p.zakupka.KBKs) Add(KbkRow(p.org, Kbk(k.kbk), myOrg), "sum_pg", k.sum);
                        foreach (set_FinancesPG f in new XPCollection<set_FinancesPG>(ses, cYear)) Add(KbkRow(f.org, Kbk(f.kbk), myOrg), "sum_pg", f.amount);
                        // Only the limits of the source chosen in "Лимиты по умолчанию", as the limits view shows them.
                        string lim = SOLRILIAGlobal.oApp.AppParam.LimitDefault;
                        lim = lim == "smeta" ? " and id_smeta!=0" : lim == "krista" ? " and id_krista!=0" : lim == "urm" ? " and id_smeta==0 and id_krista==0" : "";
                        string ku = type == 4 ? tKU.Text : SOLRILIAGlobal.oApp.AppParam.vidKU, bau = type == 4 ? tBAU.Text : SOLRILIAGlobal.oApp.AppParam.vidBAU;
                        foreach (set_Limit l in new XPCollection<set_Limit>(ses, CriteriaOperator.Parse("Year==?" + lim, god)))
                        {
                            Add(KbkRow(l.Org, Kbk(l.Kod), myOrg), "limit", l.Summ);
                            // Plans without a budget code carry "000 0000 0000000000" and the expense type: such a row
                            // also gets the limits of that expense type when the organisation's list names it.
                            if (l.Kod == null || l.Kod.vid == null || Kbk(l.Kod).StartsWith("000")) continue;
                            string k0 = KbkKey(l.Org, "00000000000000000" + l.Kod.vid.Kod, myOrg);
                            if (k0 == "" || !rows.ContainsKey(k0)) continue;
                            string okopf = l.Org.OKOPFs == null ? "" : l.Org.OKOPFs.Kod ?? "";
                            string vids = "," + (okopf.EndsWith("01") || okopf.EndsWith("03") ? bau : ku).Replace(" ", "") + ",";
                            if (vids.Contains("," + l.Kod.vid.Kod + ",")) Add(rows[k0], "limit", l.Summ);
                        }
                    }
                    rows.Remove("");
                    ses.Disconnect();
                }
                foreach (DataRow r in dt.Rows)
                    switch (type)
                    {
                        case 3: r["otkl"] = D(r, "sum_pg") - D(r, "sum_dog"); break;
                        case 4: r["otkl"] = D(r, "limit") - D(r, "sum_pz"); r["otkl1"] = D(r, "limit") - D(r, "sum_pg"); break;
                        case 5: r["otkl"] = D(r, "sum_pg") - D(r, "sum_izv"); r["otkl1"] = D(r, "sum_pg") - D(r, "sum_dog"); break;
                        case 6:
                            r["otkl"] = D(r, "pz") - D(r, "pg"); r["otkl1"] = D(r, "pz1") - D(r, "pg1");
                            r["otkl2"] = D(r, "pz2") - D(r, "pg2"); r["otkl3"] = D(r, "pzp") - D(r, "pgp"); break;
                        default: r["otkl"] = D(r, "limit") - (type == 0 ? D(r, "sum_pg") : type == 1 ? D(r, "sum_pz") : Math.Max(D(r, "sum_pz"), D(r, "sum_pg"))); break;
                    }
                List<string> sort = new List<string>();
                foreach (DataColumn c in dt.Columns) if (c.DataType == typeof(string)) sort.Add(c.ColumnName);
                dt.DefaultView.Sort = string.Join(",", sort);
                gridView1.Columns.Clear();
                gridControl1.DataSource = dt;
                foreach (DataColumn c in dt.Columns)
                {
                    gridView1.Columns[c.ColumnName].Caption = c.Caption;
                    if (c.DataType != typeof(double)) continue;
                    gridView1.Columns[c.ColumnName].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                    gridView1.Columns[c.ColumnName].DisplayFormat.FormatString = "{0:N2}";
                }
                if (dt.Columns.Contains("org")) gridView1.Columns["org"].Visible = false;
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>A table of "name:Caption" columns: org is the organisation's key, itog_* flags, name/kbk/ikz/number/npz/npg text, the rest sums.</summary>
        static DataTable Table(string cols)
        {
            DataTable t = new DataTable();
            foreach (string c in cols.Split(';'))
            {
                string[] p = c.Split(':');
                Type tp = p[0] == "org" ? typeof(int) : p[0].StartsWith("itog") ? typeof(bool)
                    : Array.IndexOf(new[] { "name", "kbk", "ikz", "number", "npz", "npg" }, p[0]) >= 0 ? typeof(string) : typeof(double);
                t.Columns.Add(p[0], tp).Caption = p.Length > 1 ? p[1] : p[0];
            }
            return t;
        }

        /// <summary>The row of key, made with the leading values and zero sums when new; an empty key gives a row that is dropped.</summary>
        DataRow Row(string key, params object[] vals)
        {
            DataRow r;
            if (rows.TryGetValue(key, out r)) return r;
            r = dt.NewRow();
            foreach (DataColumn c in dt.Columns) r[c] = c.DataType == typeof(string) ? "" : Activator.CreateInstance(c.DataType);
            for (int i = 0; i < vals.Length; i++) r[i] = vals[i] ?? "";
            rows.Add(key, r);
            if (key != "") dt.Rows.Add(r);
            return r;
        }

        DataRow OrgRow(set_Org o, string code)
        {
            return o == null || string.IsNullOrEmpty(code) ? Row("") : Row(o.Oid + "|" + code, o.Oid, o.Name, code);
        }

        /// <summary>The key of a KBK's row: for types 0-2 only the user's organisation has rows, for type 4 every one.</summary>
        string KbkKey(set_Org o, string kbk, set_Org myOrg)
        {
            return o == null || kbk == "" ? "" : type == 4 ? o.Oid + "|" + kbk : myOrg != null && o.Oid == myOrg.Oid ? kbk : "";
        }

        DataRow KbkRow(set_Org o, string kbk, set_Org myOrg)
        {
            string key = KbkKey(o, kbk, myOrg);
            return key == "" ? Row("") : type == 4 ? Row(key, o.Oid, o.Name, kbk) : Row(key, kbk);
        }

        static string Kbk(set_KodRas k)
        {
            return k == null || k.ved == null || k.rasd == null || k.csr == null || k.vid == null ? "" : k.ved.Kod + k.rasd.Kod + k.csr.Kod + k.vid.Kod;
        }

        /// <summary>The IKZ with the plan-schedule number num in places 27-29.</summary>
        static string Ikz(string ikz, string num)
        {
            return ikz != null && ikz.Length == 36 && num != null && num.Length == 3 ? ikz.Substring(0, 26) + num + ikz.Substring(29) : ikz;
        }

        static double D(DataRow r, string col) { return (double)r[col]; }

        static void Add(DataRow r, string col, double v) { r[col] = D(r, col) + v; }

        /// <summary>Adds the four years' sums of the plan (side "pz") or the plan-schedule ("pg") to the row.</summary>
        static void Side(DataRow r, string side, string num, bool itog, params double[] v)
        {
            Add(r, side, v[0]); Add(r, side + "1", v[1]); Add(r, side + "2", v[2]); Add(r, side + "p", v[3]);
            r["n" + side] = num ?? ""; r["itog_" + side] = itog;
        }
    }
}
