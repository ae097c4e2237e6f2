/*
 * Builds one complete purchase for year 2030 through the program's persistent classes, then runs
 * Form1's print commands and checks the cells of each saved report. Start prepares the harness and
 * the records. Print answers the year dialog, clicks the command, reads the one matching file from
 * the output folder into a "row,column" map, and deletes that file. Row compares a run of columns
 * in one row. Because every Print deletes its file, the output folder is empty again before the
 * next Print and before the cancel checks.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DalvoTia;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using DevExpress.XtraEditors;
using Xunit;
using static AppHarness;

// The reports Form1 prints from its "Печать" group, read back from the saved workbook (the Excel stand-in's plain text).
public class ReportTests
{
    /// <summary>
    /// Year of the test purchase. Reports printed for Y + 1 find no records. Ikz joins year 30, the
    /// twenty-digit part, plan number 0001, schedule part 000, 0000 and 244.
    /// </summary>
    const int Y = 2030;
    // year(2) ИКУ(20) number in plan(4) in schedule(3) ОКПД2(4) КВР(3)
    const string Ikz = "30" + "12345678901234567890" + "0001" + "000" + "0000" + "244";

    // Form1 started; the organisation's card filled; the purchase "Бумага" of year Y with its КБК row and item, its plan and
    // plan-schedule positions and both justifications, saved through the program's persistent classes as its forms save them.
    static AppHarness Start()
    {
        // The harness is started first, because the session and the organisation record below are
        // taken from it.
        var h = new AppHarness().Start();
        Session s = SOLRILIAGlobal.oXpo.Get_Session("", false);
        set_Org org = SOLRILIAGlobal.oXpo.GetOrgBySession(s);
        // Every public string field of the organisation that is still null is set to empty before
        // the named fields are filled, so none of its string fields is null when it is saved.
        foreach (var f in typeof(set_Org).GetFields().Where(f => f.FieldType == typeof(string) && f.GetValue(org) == null)) f.SetValue(org, "");
        org.FullName = "МКУ Хозяйственная служба"; org.INN = "7712345678"; org.RukFIO = "Петров П.П."; org.RukDolg = "Директор";
        org.IspolF = "Иванов"; org.IspolI = "Иван"; org.IspolO = "Ильич";
        // The saved organisation is put back into Org, so Org refers to the filled record.
        SOLRILIAGlobal.oXpo.Org = Save(org);
        string god = Y.ToString();
        // The four parts of the budget code (901, 0113, 0100000000, 244) join into
        // 90101130100000000244. That is the code the reports' "Итого по КБК" lines expect.
        var kbk = Save(new set_KodRas(s) { ved = Save(new set_GRBS(s) { Kod = "901" }), rasd = Save(new set_FKR(s) { Kod = "0113" }),
                                           csr = Save(new set_KCSR(s) { Kod = "0100000000" }), vid = Save(new set_KVR(s) { Kod = "244" }) });
        // The purchase type is looked up by name in the existing book. FindObject gives null if no
        // row has that name.
        var zak = Save(new set_Zakupka(s) { org = org, fin_god = god, name = "Бумага", date = new DateTime(Y, 1, 10),
                                            code = Save(new set_idZak(s) { org = org, ikz = Ikz, number_zak = "0001", numberPZ = "0001", numberPG = "001" }),
                                            type = s.FindObject<set_TypeZakupka>(CriteriaOperator.Parse("name==?", "Запрос котировок")) });
        // One КБК payment row over three years: 120000, 80000 and 40000. The plan report shows
        // these in thousands: 120 + 80 + 40 = 240 in its total column.
        Save(new set_KbkPayments(s) { org = org, Zakupka = zak, kbk = kbk, fin = 120000, fin1 = 80000, fin2 = 40000, sum = 120000, sum1 = 80000, sum2 = 40000 });
        var item = Save(new set_ObjZakupka(s) { org = org, Zakupka = zak, obj = Save(new set_Nomenklatura(s) { org = org, name = "Бумага А4",
                        description = "500 листов", okei = Save(new set_Okei(s) { Kod = "796", Name = "шт" }) }) });
        // The plan position has num_izm 2. The plan report prints this at 11,13, and its
        // justification shows "изменённый" with number 2.
        zak.planZak = Save(new set_PlanZak(s) { org = org, fin_god = god, zakupka = zak, date = zak.date, merop = "Обеспечение работы",
                        rez_merop = "Бумага есть", pl_god_razm = Y, fin_obes_tek = 120000, fin_obes_1god = 80000, fin_obes_2god = 40000,
                        beg_date = new DateTime(Y, 2, 1), end_date = new DateTime(Y, 12, 31), dop_info = "", dop_info_teh = "", obosnovanie_izm = "",
                        period = s.FindObject<set_PeriodZak>(CriteriaOperator.Parse("name==?", "Ежемесячно")), num_izm = 2 });
        // num_in_ikz 001 replaces the schedule part of the code, which gives …0001 001 0000 244 in
        // the schedule reports. max_price 250000 shows as 250, and the deposits 2500 and 12500
        // show as 2.5 and 12.5.
        var pg = zak.planGrafikZak = Save(new set_PlanGrafikZak(s) { org = org, fin_god = god, zakupka = zak, date = zak.date, num_in_ikz = "001",
                        max_price = 250000, avans = 30, pl_fin_god = 120000, pl_1god = 80000, pl_2god = 50000, sroki = "по факту", razm_obes_zayavki = 2500,
                        razm_obes_kont = 12500, srok_nach_zak_mes = "март", srok_nach_zak_god = god, srok_isp_kont_mes = "декабрь", srok_isp_kont_god = god,
                        national = "", dop_treb = "", sved_ob_obs = "", bank_sopr = "", obosnovanie_izm = "", upoln_organ = "", org_sz = "", preferenses = "", num_izm = 1 });
        // The item is referenced by its Oid. The schedule report's item row shows the sum 10 + 5 +
        // 5 = 20 before the three yearly quantities.
        Save(new set_ObjectsInfoPG(s) { pg = pg, id_obj = item.Oid, kol_fin = 10, kol_1 = 5, kol_2 = 5 });
        zak.fl_planZak = zak.fl_planGrafikZak = true;
        zak.obosP = Save(new set_ObosP(s) { org = org, year = Y, zakupka = zak, nameProg = "Развитие", nameMerop = "Обеспечение работы", obosSoot = "ст. 13 44-ФЗ" });
        // The legal act goes into the justification's collection. Saving obosP on the next line
        // stores the link.
        zak.obosP.NPAs.Add(Save(new set_NPA(s) { full_name = "Постановление о программе", number = "15", date = new DateTime(Y - 1, 11, 1) }));
        zak.obosP.Save();
        // methods "1;" holds one method key. The plan-schedule justification prints it by name.
        zak.obosPG = Save(new set_ObosPG(s) { org = org, year = Y, zakupka = zak, methods = "1;", obosInoe = "", obosCena = "три коммерческих предложения",
                        obosPost = "ст. 72", obosTreb = "нет" });
        // The purchase is saved last, so it keeps the references to its plan, schedule and both
        // justifications that were set above.
        zak.Save();
        return h;
    }

    /// <summary>
    /// Saves the object and returns it, so records can be created and saved inside the initialisers
    /// of other records.
    /// </summary>
    static T Save<T>(T o) where T : XPObject { o.Save(); return o; }

    // Clicks the "Печать" sub-item with this caption, chooses the year, and reads the report saved to OutDir: "row,column" -> value.
    static Dictionary<string, string> Print(AppHarness h, string caption, int year, string file)
    {
        // The handler is registered before the click that opens the dialog. It sets the year and
        // presses OK.
        h.OnDialog<formSelect_Year>(f => { Field<SpinEdit>(f, "sYear").Value = year; Field<SimpleButton>(f, "bOK").PerformClick(); });
        h.Click(caption);
        // Any message the program showed fails the test, and all messages are listed in the
        // failure text.
        Assert.True(h.Messages.Count == 0, string.Join(" | ", h.Messages));
        // Single fails unless exactly one file in the output folder starts with the given name.
        // The deletion below keeps this true for the next Print.
        string path = Directory.GetFiles(Path.Combine(h.BaseDir, "out"), file + "*").Single();
        // Lines starting with "[" are skipped. Each other line is split on tabs into row, column
        // and value, keyed "row,column". A repeated cell would make ToDictionary throw.
        var cells = File.ReadAllLines(path).Where(l => !l.StartsWith("[")).Select(l => l.Split('\t')).ToDictionary(p => p[0] + "," + p[1], p => p[2]);
        File.Delete(path);
        return cells;
    }

    /// <summary>
    /// values[0] is checked against column 1, values[1] against column 2, and so on. A null value
    /// skips its column, and a cell missing from the map counts as "".
    /// </summary>
    static void Row(Dictionary<string, string> cells, int row, params string[] values)
    {
        for (int c = 0; c < values.Length; c++)
            if (values[c] != null) Assert.Equal(values[c], cells.TryGetValue(row + "," + (c + 1), out string v) ? v : "");
    }

    [Fact]
    public void PurchasePlan()
    {
        Ui(() =>
        {
            using (var h = Start())
            {
                // For 2030, the header names the year and the two planning years 2031 and 2032.
                var x = Print(h, "Печать Плана закупки", Y, "Plan Zakupok");
                Assert.EndsWith("на 2030 финансовый год и на плановый период 2031 и 2032 годов", x["1,1"]);
                Assert.Equal("МКУ Хозяйственная служба", x["3,5"]);
                Assert.Equal("7712345678", x["5,13"]);
                Assert.Equal("2", x["11,13"]);
                // The row holds the Ikz as saved, the event and its result, the name and the year
                // of placing. Then come 240/120/80/40 in thousands, and the period
                // beg_date–end_date with the periodicity on a second line.
                Row(x, 15, "1", "301234567890123456789000010000000244", "Обеспечение работы", "Бумага есть", "Бумага", "2030",
                    "240", "120", "80", "40", "", @"2030-02-01 - 2030-12-31\nЕжемесячно", "Нет", "Нет", "");
                Row(x, 16, "Итого по КБК: 90101130100000000244", "", "", "", "", "", "240", "120", "80", "40");
                Row(x, 17, "Итого объем финансового обеспечения, предусмотренного на заключение контрактов", "", "", "", "", "", "240", "120", "80", "40");
                Assert.Equal("Петров П.П., Директор", x["19,5"]);
                // The executor's surname followed by the initials of the first name and the
                // patronymic.
                Assert.Equal("Иванов И. И.", x["20,5"]);
            }
        });
    }

    [Fact]
    public void PlanSchedule()
    {
        Ui(() =>
        {
            using (var h = Start())
            {
                var x = Print(h, "Печать Плана-Графика", Y, "Plan-Grafik Zakupok");
                Assert.EndsWith("на 2030 финансовый год", x["1,1"]);
                Assert.Equal("1", x["10,32"]);
                Assert.Equal("120", x["11,32"]);
                // The code carries 001 from num_in_ikz. 250 is max_price in thousands and 30 is
                // the advance per cent. 120, 80 and 50 come from the three yearly sums. The start
                // and end dates join the month and the year, and the method is the purchase type's
                // name.
                Row(x, 15, "1", "301234567890123456789000010010000244", "", "", "250", "30", "120", "80", "50", "", "", "", "", "", "", "", "",
                    "по факту", "2.5", "12.5", "март 2030 г.", "декабрь 2030 г.", "Запрос котировок", "Нет", "Нет");
                // The item row holds the OKEI code and name, then the total 20 = 10 + 5 + 5, then
                // each year's quantity.
                Row(x, 16, "", "", "Бумага А4", "500 листов", "", "", "", "", "", "", "796", "шт", "20", "10", "5", "5");
                // The КБК total shows 40 for the second year, which is the payment row's fin2 and
                // not the position's pl_2god of 50.
                Row(x, 17, "Итого по КБК: 90101130100000000244", "", "", "", "", "", "120", "80", "40");
                Row(x, 18, "Итого предусмотрено на осуществление закупок - всего", "", "", "", "250", "", "120", "80", "40");
                // The quotation line carries the 250 of the single quotation purchase.
                Row(x, 19, " в том числе: закупок путем проведения запроса котировок", "", "", "", "250");
                Assert.Equal("Петров П.П., Директор", x["22,5"]);
            }
        });
    }

    // The position's preferences hold only the key of МП44, as the preferences form saves it ("3;").
    [Fact]
    public void SmallBusinessPurchaseInPlanSchedule()
    {
        Ui(() =>
        {
            using (var h = Start())
            {
                Session s = SOLRILIAGlobal.oXpo.Get_Session("", false);
                // Start saved only one schedule position, so the first one found is that position.
                var pg = s.FindObject<set_PlanGrafikZak>(null);
                // The preferences field holds Oids, each followed by ";". Here it holds only the
                // Oid of the book row coded MP44.
                pg.preferenses = s.FindObject<set_Preferenses>(CriteriaOperator.Parse("code==?", "MP44")).Oid + ";";
                pg.Save();
                var x = Print(h, "Печать Плана-Графика", Y, "Plan-Grafik Zakupok");
                // The position's small-business column now shows "Да".
                Assert.Equal("Да", x["15,25"]);
                // The small-business line comes after the quotation line and carries the same 250.
                Row(x, 20, " закупок, которые планируется осуществить у субъектов малого предпринимательства и социально ориентированных некоммерческих организаций", "", "", "", "250");
            }
        });
    }

    [Fact]
    public void Justifications()
    {
        Ui(() =>
        {
            using (var h = Start())
            {
                // The trailing space in the prefix stops the "file*" pattern from also matching
                // the plan-schedule justification.
                var x = Print(h, "Печать обоснования к плану закупки", Y, "Obosnovanie_plan ");
                // Columns 1–3 are skipped. A plan with num_izm 2 is shown as a changed version,
                // number 2.
                Row(x, 3, null, null, null, "изменённый", "2");
                // The legal act is its name, date and number joined by "/ ". The date uses
                // DateTime's default string on both sides, so the comparison does not depend on
                // culture.
                Row(x, 7, "1", "301234567890123456789000010000000244", "Бумага", "Развитие", "Обеспечение работы", "ст. 13 44-ФЗ",
                    "Постановление о программе/ " + new DateTime(Y - 1, 11, 1) + "/ 15");
                Assert.Equal("Иванов Иван Ильич", x["12,4"]);

                x = Print(h, "Печать обоснования к плану-графику", Y, "Obosnovanie_plan-grafik");
                Row(x, 3, null, null, null, "изменённый", "1");
                // Method key 1 prints as the market-price method. Here max_price appears unscaled
                // as 250000.
                Row(x, 7, "1", "301234567890123456789000010010000244", "Бумага А4", "250000", "Метод сопоставимых рыночных цен (анализа рынка)", "",
                    "три коммерческих предложения", "Запрос котировок", "ст. 72", "нет");
                Assert.Equal("Петров П.П., Директор", x["11,4"]);
            }
        });
    }

    // A year with no records: the header and the template's table with only its total lines; a cancelled year prints nothing.
    [Fact]
    public void EmptyYearAndCancel()
    {
        Ui(() =>
        {
            using (var h = Start())
            {
                // Year 2031 has no records, so the number of changes is 0 and the total line moves
                // up to row 15 with empty sums.
                var x = Print(h, "Печать Плана закупки", Y + 1, "Plan Zakupok");
                Assert.Equal("0", x["11,13"]);
                Row(x, 15, "Итого объем финансового обеспечения, предусмотренного на заключение контрактов", "", "", "", "", "", "", "");
                Assert.DoesNotContain(x.Keys, k => k.StartsWith("16,") || k.StartsWith("17,"));
                // The signer label keeps row 19 whether or not there are data rows.
                Assert.Equal("Руководитель (уполномоченное должностное лицо)", x["19,1"]);

                x = Print(h, "Печать Плана-Графика", Y + 1, "Plan-Grafik Zakupok");
                Row(x, 15, "Итого предусмотрено на осуществление закупок - всего", "", "", "", "");
                Row(x, 17, " закупок, которые планируется осуществить у субъектов малого предпринимательства и социально ориентированных некоммерческих организаций");
                Assert.Equal("Руководитель (уполномоченное должностное лицо)", x["19,1"]);

                // Each entry is "caption|file prefix".
                foreach (var r in new[] { "Печать обоснования к плану закупки|Obosnovanie_plan ", "Печать обоснования к плану-графику|Obosnovanie_plan-grafik" })
                {
                    x = Print(h, r.Split('|')[0], Y + 1, r.Split('|')[1]);
                    // An empty year gives the base version with number 0.
                    Row(x, 3, null, null, null, "базовый", "0");
                    // Row 7 may hold only blank cells, and row 8 must not appear.
                    Assert.DoesNotContain(x.Keys, k => k.StartsWith("7,") && x[k].Trim() != "" || k.StartsWith("8,"));
                    Assert.Equal("Руководитель (уполномоченное должностное лицо)", x["11,1"]);

                    // Pressing Cancel in the year dialog must print nothing and show no message.
                    // The folder is expected empty because every earlier Print deleted its file.
                    h.OnDialog<formSelect_Year>(f => Field<SimpleButton>(f, "bCancel").PerformClick());
                    h.Click(r.Split('|')[0]);
                    Assert.Empty(h.Messages);
                    Assert.Empty(Directory.GetFiles(Path.Combine(h.BaseDir, "out")));
                }
            }
        });
    }
}
