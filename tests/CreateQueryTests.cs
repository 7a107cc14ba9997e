/*
 * Checks the statements CreateQuery produces for CSV rows, and the field rules of Csv.GetCsvData.
 * The theory picks each method by the row's first field and compares the whole statement list in
 * order. Most tables yield a delete by key and then an insert, while SKS_単位対応 yields only an
 * insert. Separate facts pin rules decided by a single field, the WK_ワーク1 row, and GetCsvData's
 * quoting and missing-field behaviour.
 */
using System.Collections.Generic;
using System.Linq;
using AutoDset;
using CsvIo;
using Xunit;

/// <summary>
/// The expected strings show the conventions. An empty field becomes an unquoted Null in numeric
/// and text columns alike, as in 計ﾌﾗｸﾞ and 規格. Text is single-quoted with an embedded ' doubled, so
/// '24 設計単価 becomes '''24 設計単価'. A quoted CSV field keeps its comma, as in '経費, 直接'.
/// </summary>
public class CreateQueryTests
{
    // Each table method, chosen by the row's first field as the program chooses it.
    [Theory]
    [InlineData("DBK_費目,1,2,3,4,5,6,直接人件費,,1",
        "delete from DBK_費目 where 基準番号 = 1 and 業務番号 = 2 and 業務中区分 = 3 and 費目番号 = 4 and 経費種別 = 5 and 経費細別 = 6;",
        "insert into DBK_費目(基準番号,業務番号,業務中区分,費目番号,経費種別,経費細別,費目名称,計ﾌﾗｸﾞ,削除不可) values (1,2,3,4,5,6,'直接人件費',Null,1);")]
    [InlineData("DBK_経費費目,1,2,3,4,5,\"経費, 直接\",1,,0,7",
        "delete from DBK_経費費目 where 基準番号 = 1 and 業務番号 = 2 and 業務中区分 = 3 and 費目区分 = 4 and 経費種別 = 5;",
        "insert into DBK_経費費目(基準番号,業務番号,業務中区分,費目区分,経費種別,経費種別名,率積フラグ,累計フラグ,削除不可,計算順序) values (1,2,3,4,5,'経費, 直接',1,Null,0,7);")]
    [InlineData("DBK_経費_業務区分,1,2,,0",
        "delete from DBK_経費_業務区分 where 基準番号 = 1 and 業務区分 = 2;",
        "insert into DBK_経費_業務区分(基準番号,業務区分,業務区分名称,削除不可) values (1,2,Null,0);")]
    [InlineData("DBK_経費_業務中区分,1,2,3,調査,",
        "delete from DBK_経費_業務中区分 where 基準番号 = 1 and 業務区分 = 2 and 業務中区分 = 3;",
        "insert into DBK_経費_業務中区分(基準番号,業務区分,業務中区分,業務中区分名称,削除不可) values (1,2,3,'調査',Null);")]
    [InlineData("MST_単価_名称,11,設計単価",
        "delete from MST_単価_名称 where 単価名称コード = 11;",
        "insert into MST_単価_名称(単価名称コード,単価名称) values (11,'設計単価');")]
    [InlineData("MST_単価_名称,12,'24 設計単価",
        "delete from MST_単価_名称 where 単価名称コード = 12;",
        "insert into MST_単価_名称(単価名称コード,単価名称) values (12,'''24 設計単価');")]
    [InlineData("MST_単位,m,メートル",
        "delete from MST_単位 where 単位コード = 'm';",
        "insert into MST_単位(単位コード,単位名) values ('m','メートル');")]
    [InlineData("SKS_単位対応,A1,C01,式,1.5,U1",
        "insert into SKS_単位対応(物価版コード,コード,単位名,換算,単位コード) values ('A1','C01','式',1.5,'U1');")]
    [InlineData("SKS_単価対応,A1,S01,資料名,K,0",
        "delete from SKS_単価対応 where 積算資料コード = 'S01' and 物価版コード = 'A1';",
        "insert into SKS_単価対応(物価版コード,積算資料コード,積算資料名,単位識別,複数対応) values ('A1','S01','資料名','K','0');")]
    [InlineData("DBK_率計算1,1,2,3,4,5,6,A*B,7,,9,10,11,対象",
        "delete from DBK_率計算1 where 基準番号 = 1 and 業務番号 = 2 and 業務中区分 = 3 and 費目区分 = 4 and 経費種別番号 = 5 and 行番号 = 6;",
        "insert into DBK_率計算1(基準番号,業務番号,業務中区分,費目区分,経費種別番号,行番号,式,対象業務中区分,対象経費費目区分,対象経費種別番号,対象経費細別番号,金額,対象名称) values (1,2,3,4,5,6,'A*B',7,Null,9,10,11,'対象');")]
    [InlineData("DBK_率計算2,1,2,3,4,5,6,7,,2,式,,0.5,1,2,3,4,5,Q,,S,T,U",
        "delete from DBK_率計算2 where 基準番号 = 1 and 業務番号 = 2 and 業務中区分 = 3 and 費目区分 = 4 and 経費種別番号 = 5 and 経費細別番号 = 6 and 行番号 = 7;",
        "insert into DBK_率計算2(基準番号,業務番号,業務中区分,費目区分,経費種別番号,経費細別番号,行番号,範囲金額,計算方法,式,規格表示,率,定数Ａ,定数Ｂ,定数Ｃ,定数Ｄ,定数Ｅ,小式Ｑ,小式Ｒ,小式Ｓ,小式Ｔ,小式Ｕ) values (1,2,3,4,5,6,7,Null,2,'式',Null,0.5,1,2,3,4,5,'Q',Null,'S','T','U');")]
    [InlineData("MST_業務区分名称,1,2,測量,",
        "delete from MST_業務区分名称 where 基準番号 = 1 and 業務区分番号 = 2;",
        "insert into MST_業務区分名称(基準番号,業務区分番号,業務区分名称,削除不可) values (1,2,'測量',Null);")]
    [InlineData("DBK_経費細別,1,2,3,4,5,6,",
        "delete from DBK_経費細別 where 基準番号 = 1 and 業務番号 = 2 and 業務中区分 = 3 and 費目区分 = 4 and 経費種別 = 5 and 経費細別 = 6;",
        "insert into DBK_経費細別(基準番号,業務番号,業務中区分,費目区分,経費種別,経費細別,経費細別名) values (1,2,3,4,5,6,Null);")]
    [InlineData("MST_職種区分,1,2,3,A,B,C,D,技師,,1",
        "delete from MST_職種区分 where 基準番号 = 1 and 業務区分 = 2 and 明細行番号 = 3;",
        "insert into MST_職種区分(基準番号,業務区分,明細行番号,大分類,中分類,小分類,連番,職種名称,規格,労務タイプ) values (1,2,3,'A','B','C','D','技師',Null,1);")]
    [InlineData("DBK_丸め,1,2,3,4,5,6,7,8,切捨て,金額,1,千円",
        "delete from DBK_丸め where 基準番号 = 1 and 業務区分 = 2 and 業務中区分 = 3 and 費目区分 = 4 and 経費種別 = 5 and 経費細別 = 6;",
        "insert into DBK_丸め(基準番号,業務区分,業務中区分,費目区分,経費種別,経費細別,桁,丸め種別,丸め名称,対象項目,率積フラグ,桁名称) values (1,2,3,4,5,6,7,8,'切捨て','金額',1,'千円');")]
    public void CsvRowGivesItsTablesStatements(string line, params string[] expected)
    {
        // The method is found by name alone, and the whole row is its one argument, so in every
        // row field 2 is the first value written.
        var method = typeof(CreateQuery).GetMethod(Csv.GetCsvData(line, 1));
        var statements = (IEnumerable<string>)method.Invoke(null, new object[] { line });
        // Comparing arrays checks both the count and the order, so each delete must come before
        // its insert.
        Assert.Equal(expected, statements.ToArray());
    }

    /// <summary>
    /// Each check looks only at what one field decides: Assert.Empty for the skipped row, and for
    /// MST_職種区分 just the closing value of the last statement, the insert.
    /// </summary>
    [Fact]
    public void TableRulesOnSingleFields()
    {
        // DBK_費目: a 費目名称 holding '*' gives no statement.
        Assert.Empty(CreateQuery.DBK_費目("DBK_費目,1,2,3,4,5,6,*合計,1,1"));
        // MST_職種区分: 労務タイプ "" or "0" gives 0, anything else 1.
        Assert.EndsWith(",0);", CreateQuery.MST_職種区分("MST_職種区分,1,2,3,A,B,C,D,技師,規格,").Last());
        Assert.EndsWith(",0);", CreateQuery.MST_職種区分("MST_職種区分,1,2,3,A,B,C,D,技師,規格,0").Last());
        // A value of 2 comes out as 1, so 労務タイプ is turned into a flag, not copied.
        Assert.EndsWith(",1);", CreateQuery.MST_職種区分("MST_職種区分,1,2,3,A,B,C,D,技師,規格,2").Last());
    }

    [Fact]
    public void WorkTableGetsTheDataVersion()
    {
        // The argument order is ProductNo, year, Dver, the same as Main's call. The year lands
        // quoted in 文字列 and Dver unquoted in 数字列.
        Assert.Equal(new[]
        {
        "delete from WK_ワーク1 where 識別連番 = 12;",
        "insert into WK_ワーク1(識別連番,数字列,文字列) values (12,3,'2024');",
        }, CreateQuery.WK_ワーク1("12", "2024", "3"));
    }

    [Fact]
    public void GetCsvDataFieldRules()
    {
        // Field 2 holds a quoted comma, field 3 holds doubled quotes, field 4 is empty, and field
        // 6 lies past the end.
        string line = "T,\"a, b\",\"say \"\"hi\"\"\",,last";
        Assert.Equal("T", Csv.GetCsvData(line, 1));
        Assert.Equal("a, b", Csv.GetCsvData(line, 2));
        Assert.Equal("say \"hi\"", Csv.GetCsvData(line, 3));
        Assert.Equal("", Csv.GetCsvData(line, 4));
        Assert.Equal("last", Csv.GetCsvData(line, 5));
        // An empty field and a missing one both return "", so a caller cannot tell them apart.
        Assert.Equal("", Csv.GetCsvData(line, 6));
    }
}
