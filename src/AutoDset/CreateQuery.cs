/*
 * Turns one CSV record (or, for the work table, three given values) into SQL text for a single
 * table, with one static iterator per table. Most methods read a fixed number of fields through
 * CsvIo.Csv.GetCsvData, starting at position 2. They then yield a delete keyed on the leading
 * fields, followed by an insert of the whole row, so running the pair replaces a row with the same
 * key. SKS_単位対応 yields only an insert, and DBK_費目 yields nothing when its name field holds an
 * asterisk. Text values are quoted with embedded quotes doubled, numeric values are appended as
 * the raw field text, and for selected columns an empty field becomes the keyword Null; the caller
 * enumerates the strings and runs them in the order received.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace AutoDset
{
    /// <summary>
    /// クエリ作成クラス
    /// </summary>
    public class CreateQuery
    {
        /// <summary>
        /// ワーク更新クエリ作成
        /// </summary>
        public static System.Collections.Generic.IEnumerable<string> WK_ワーク1(
            string ProductNo, string Dnendo, string Dver)

        {
            //クエリ作成
            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            // Each method reuses one StringBuilder; setting Length to zero before each statement
            // clears the previous text, and ToString copies the text out, so the yielded strings
            // are not changed by later appends.
            sb.Length = 0;
            // The old row for this identifier is removed first, so the following insert does not
            // sit beside an older row with the same 識別連番.
            sb.Append("delete from WK_ワーク1 ");
            sb.Append("where 識別連番 = ");
            sb.Append(ProductNo); sb.Append(";");
            // Because the method is an iterator, nothing runs until the caller enumerates, and the
            // insert text is built only after the delete string has been handed out.
            yield return sb.ToString();

            sb.Length = 0;
            // ProductNo and Dver are placed unquoted, so they must already be valid numeric
            // literals; Dnendo is the only quoted value and goes into 文字列, while Dver goes into
            // 数字列.
            sb.Append("insert into WK_ワーク1(識別連番,数字列,文字列)");
            sb.Append(" values (");
            sb.Append(ProductNo); sb.Append(",");
            sb.Append(Dver); sb.Append(",");
            // Doubling each single quote keeps the text inside one SQL string literal, e.g. a'b
            // becomes 'a''b'.
            sb.Append("'"); sb.Append(Dnendo.Replace("'", "''")); sb.Append("');");

            yield return sb.ToString();

        }

        /// <summary>
        /// Reads nine fields, at positions 2 through 10, into data[0]..data[8]: six key values, the
        /// name, 計ﾌﾗｸﾞ and 削除不可.
        /// </summary>
        public static System.Collections.Generic.IEnumerable<string> DBK_費目(
            string readText)
        {
            //クエリ作成
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            string[] data = new string[9];
            int i = 0;
            for (i = 0; i < data.Length; i++)
            {
                // The position passed is i + 2, so data[0] is field 2 and data[8] is field 10;
                // anything before position 2 in the record is not read here.
                data[i] = CsvIo.Csv.GetCsvData(readText, i + 2);
            }

            // A name containing an asterisk anywhere skips the record entirely: the iterator ends
            // without yielding, so neither statement is produced and any existing row stays as it
            // is.
            if (data[6].IndexOf('*') == -1)
            {
                sb.Length = 0;
                sb.Append("delete from DBK_費目");
                // Key values are appended without quotes, so each field must be a numeric literal;
                // these six columns match the first six columns of the insert.
                sb.Append(" where 基準番号 = "); sb.Append(data[0]);
                sb.Append(" and 業務番号 = "); sb.Append(data[1]);
                sb.Append(" and 業務中区分 = "); sb.Append(data[2]);
                sb.Append(" and 費目番号 = "); sb.Append(data[3]);
                sb.Append(" and 経費種別 = "); sb.Append(data[4]);
                sb.Append(" and 経費細別 = "); sb.Append(data[5]);
                sb.Append(";");
                yield return sb.ToString();

                sb.Length = 0;
                sb.Append("insert into DBK_費目(基準番号,業務番号,業務中区分,費目番号,経費種別,経費細別");
                sb.Append(",費目名称,計ﾌﾗｸﾞ,削除不可)");
                sb.Append(" values (");
                sb.Append(data[0]); sb.Append(",");
                sb.Append(data[1]); sb.Append(",");
                sb.Append(data[2]); sb.Append(",");
                sb.Append(data[3]); sb.Append(",");
                sb.Append(data[4]); sb.Append(",");
                sb.Append(data[5]); sb.Append(",");
                // The name is always quoted, so an empty name is stored as an empty string rather
                // than Null.
                sb.Append("'"); sb.Append(data[6].Replace("'", "''")); sb.Append("',");
                // Only 計ﾌﾗｸﾞ maps an empty field to Null; 削除不可 after it is appended as is.
                if (data[7] == "") { sb.Append("Null"); }
                else { sb.Append(data[7]); }
                sb.Append(",");
                sb.Append(data[8]);
                sb.Append(");");
                yield return sb.ToString();
            }
        }

        /// <summary>
        /// Csv読み込み処理
        /// </summary>
        public static System.Collections.Generic.IEnumerable<string> DBK_経費費目(
            string readText)
        {
            //クエリ作成
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            // Reads ten fields, positions 2 through 11: a key of five values in data[0]..data[4],
            // the quoted name in data[5], and four flag or order columns in data[6]..data[9].
            string[] data = new string[10];
            int i = 0;
            for (i = 0; i < data.Length; i++)
            {
                data[i] = CsvIo.Csv.GetCsvData(readText, i + 2);
            }
            // The delete matches only the five key columns, so a record with a changed 経費種別名 or
            // changed flags still replaces the old row.
            sb.Length = 0;
            sb.Append("delete from DBK_経費費目");
            sb.Append(" where 基準番号 = "); sb.Append(data[0]);
            sb.Append(" and 業務番号 = "); sb.Append(data[1]);
            sb.Append(" and 業務中区分 = "); sb.Append(data[2]);
            sb.Append(" and 費目区分 = "); sb.Append(data[3]);
            sb.Append(" and 経費種別 = "); sb.Append(data[4]);
            sb.Append(";");
            yield return sb.ToString();

            sb.Length = 0;
            sb.Append("insert into DBK_経費費目(基準番号,業務番号,業務中区分,費目区分,経費種別,経費種別名,");
            sb.Append("率積フラグ,累計フラグ,削除不可,計算順序)");
            sb.Append(" values (");
            sb.Append(data[0]); sb.Append(",");
            sb.Append(data[1]); sb.Append(",");
            sb.Append(data[2]); sb.Append(",");
            sb.Append(data[3]); sb.Append(",");
            sb.Append(data[4]); sb.Append(",");
            sb.Append("'"); sb.Append(data[5].Replace("'", "''")); sb.Append("',");
            // The four trailing columns share one loop: each empty field becomes Null, and the
            // last one closes the statement instead of adding a comma; for example "1", "", "0",
            // "3" produce 1,Null,0,3);.
            for (int j = 6; j < data.Length; j++)
            {
                if (data[j] == "") { sb.Append("Null"); }
                else { sb.Append(data[j]); }
                if (j < data.Length - 1)
                {
                    sb.Append(",");
                }
                else
                {
                    sb.Append(");");
                }
            }
            yield return sb.ToString();
        }



        /// <summary>
        /// Csv読み込み処理
        /// </summary>
        public static System.Collections.Generic.IEnumerable<string> DBK_経費_業務区分(
            string readText)
        {
            //クエリ作成
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            // Reads four fields, positions 2 through 5: 基準番号 and 業務区分 form the delete key,
            // followed by the name and 削除不可.
            string[] data = new string[4];
            int i = 0;
            for (i = 0; i < data.Length; i++)
            {
                data[i] = CsvIo.Csv.GetCsvData(readText, i + 2);
            }

            sb.Length = 0;
            sb.Append("delete from DBK_経費_業務区分");
            sb.Append(" where 基準番号 = "); sb.Append(data[0]);
            sb.Append(" and 業務区分 = "); sb.Append(data[1]);
            sb.Append(";");
            yield return sb.ToString();

            sb.Length = 0;
            sb.Append("insert into DBK_経費_業務区分(基準番号,業務区分,業務区分名称,削除不可)");
            sb.Append(" values (");
            sb.Append(data[0]); sb.Append(",");
            sb.Append(data[1]); sb.Append(",");
            // An empty name is written as Null rather than '', unlike the name columns in DBK_費目
            // and MST_単価_名称; a non-empty one is quoted with its quotes doubled.
            if (data[2] == "") { sb.Append("Null"); }
            else { sb.Append("'").Append(data[2].Replace("'", "''")).Append("'"); }
            sb.Append(",");
            if (data[3] == "") { sb.Append("Null"); }
            else { sb.Append(data[3]); }
            sb.Append(");");

            yield return sb.ToString();
        }

        /// <summary>
        /// Csv読み込み処理
        /// </summary>
        public static System.Collections.Generic.IEnumerable<string> DBK_経費_業務中区分(
            string readText)
        {
            //クエリ作成
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            // Reads five fields, positions 2 through 6, keyed on the first three; the name and
            // 削除不可 each become Null when empty.
            string[] data = new string[5];
            int i = 0;
            for (i = 0; i < data.Length; i++)
            {
                data[i] = CsvIo.Csv.GetCsvData(readText, i + 2);
            }
            sb.Length = 0;
            sb.Append("delete from DBK_経費_業務中区分");
            sb.Append(" where 基準番号 = "); sb.Append(data[0]);
            sb.Append(" and 業務区分 = "); sb.Append(data[1]);
            sb.Append(" and 業務中区分 = "); sb.Append(data[2]);
            sb.Append(";");
            yield return sb.ToString();

            sb.Length = 0;
            sb.Append("insert into DBK_経費_業務中区分(基準番号,業務区分,業務中区分,業務中区分名称,削除不可)");
            sb.Append(" values (");
            sb.Append(data[0]); sb.Append(",");
            sb.Append(data[1]); sb.Append(",");
            sb.Append(data[2]); sb.Append(",");
            if (data[3] != "") { sb.Append("'").Append(data[3].Replace("'", "''")).Append("'"); }
            else { sb.Append("Null"); }
            sb.Append(",");
            if (data[4] == "") { sb.Append("Null"); }
            else { sb.Append(data[4]); }
            sb.Append(");");

            yield return sb.ToString();
        }

        /// <summary>
        /// Csv読み込み処理
        /// </summary>
        public static System.Collections.Generic.IEnumerable<string> MST_単価_名称(
            string readText)
        {
            //クエリ作成
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            // Reads two fields: a numeric code used unquoted as the delete key, and a name that is
            // always quoted, so an empty name is stored as ''.
            string[] data = new string[2];
            int i = 0;
            for (i = 0; i < data.Length; i++)
            {
                data[i] = CsvIo.Csv.GetCsvData(readText, i + 2);
            }
            sb.Length = 0;
            sb.Append("delete from MST_単価_名称");
            sb.Append(" where 単価名称コード = "); sb.Append(data[0]);
            sb.Append(";");
            yield return sb.ToString();

            sb.Length = 0;
            sb.Append("insert into MST_単価_名称(単価名称コード,単価名称)");
            sb.Append(" values (");
            sb.Append(data[0]); sb.Append(",");
            sb.Append("'"); sb.Append(data[1].Replace("'", "''"));
            sb.Append("'");
            sb.Append(");");
            yield return sb.ToString();
        }

        /// <summary>
        /// Csv読み込み処理
        /// </summary>
        public static System.Collections.Generic.IEnumerable<string> MST_単位(
            string readText)
        {
            //クエリ作成
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            // Both fields are text here: unlike the numeric keys elsewhere, 単位コード is quoted in
            // both the delete and the insert, with its quotes doubled each time.
            string[] data = new string[2];
            int i = 0;
            for (i = 0; i < data.Length; i++)
            {
                data[i] = CsvIo.Csv.GetCsvData(readText, i + 2);
            }

            sb.Length = 0;
            sb.Append("delete from MST_単位");
            sb.Append(" where 単位コード = "); sb.Append("'"); sb.Append(data[0].Replace("'", "''")); sb.Append("'");
            sb.Append(";");
            yield return sb.ToString();

            sb.Length = 0;
            sb.Append("insert into MST_単位(単位コード,単位名)");
            sb.Append(" values ("); sb.Append("'"); sb.Append(data[0].Replace("'", "''")); sb.Append("'"); sb.Append(",");
            sb.Append("'"); sb.Append(data[1].Replace("'", "''")); sb.Append("'");
            sb.Append(");");
            yield return sb.ToString();
        }


        /// <summary>
        /// Csv読み込み処理
        /// </summary>
        public static System.Collections.Generic.IEnumerable<string> SKS_単位対応(
            string readText)
        {
            //クエリ作成
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            // Reads five fields and yields one insert with no preceding delete, so nothing here
            // removes an existing row with the same values first.
            string[] data = new string[5];
            int i = 0;
            for (i = 0; i < data.Length; i++)
            {
                data[i] = CsvIo.Csv.GetCsvData(readText, i + 2);
            }

            sb.Length = 0;
            sb.Append("insert into SKS_単位対応(物価版コード,コード,単位名,換算,単位コード)");
            sb.Append(" values (");
            // The first three fields (物価版コード, コード, 単位名) are quoted in column order; 換算 in data[3]
            // is appended unquoted, and 単位コード in data[4] is quoted and closes the list.
            for (i = 0; i < 3; i++)
            {
                sb.Append("'");
                sb.Append(data[i].Replace("'", "''"));
                sb.Append("',");
            }
            sb.Append(data[3]);
            sb.Append(",");
            sb.Append("'");
            sb.Append(data[4].Replace("'", "''"));
            sb.Append("');");
            yield return sb.ToString();
        }

        /// <summary>
        /// Csv読み込み処理
        /// </summary>
        public static System.Collections.Generic.IEnumerable<string> SKS_単価対応(
            string readText)
        {
            //クエリ作成
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            // Reads five fields, positions 2 through 6, all of which are written as quoted text in
            // both statements.
            string[] data = new string[5];
            int i = 0;
            for (i = 0; i < data.Length; i++)
            {
                data[i] = CsvIo.Csv.GetCsvData(readText, i + 2);
            }

            sb.Length = 0;
            sb.Append("delete from SKS_単価対応");
            // The where clause names 積算資料コード before 物価版コード, so it uses data[1] then data[0]; the
            // insert lists them in field order, data[0] first.
            sb.Append(" where 積算資料コード = ");
            sb.Append("'"); sb.Append(data[1].Replace("'", "''")); sb.Append("'");
            sb.Append(" and 物価版コード = ");
            sb.Append("'"); sb.Append(data[0].Replace("'", "''")); sb.Append("'");
            sb.Append(";");
            yield return sb.ToString();

            sb.Length = 0;
            sb.Append("insert into SKS_単価対応(物価版コード,積算資料コード,積算資料名,単位識別,複数対応)");
            sb.Append(" values (");
            // The loop quotes fields 0 to 3, each followed by a comma, and the fifth is appended
            // after it, so the list ends with "');" rather than a trailing comma.
            for (i = 0; i < 4; i++)
            {
                sb.Append("'");
                sb.Append(data[i].Replace("'", "''"));
                sb.Append("',");
            }
            sb.Append("'");
            sb.Append(data[4].Replace("'", "''"));
            sb.Append("');");
            yield return sb.ToString();
        }


        /// <summary>
        /// Csv読み込み処理
        /// </summary>
        public static System.Collections.Generic.IEnumerable<string> DBK_率計算1(
            string readText)
        {
            //クエリ作成
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            // Reads thirteen fields, positions 2 through 14; the first six are the key, and the
            // delete uses the same six columns that open the insert.
            string[] data = new string[13];
            int i = 0;
            for (i = 0; i < data.Length; i++)
            {
                data[i] = CsvIo.Csv.GetCsvData(readText, i + 2);
            }
            sb.Length = 0;
            sb.Append("delete from DBK_率計算1");
            sb.Append(" where 基準番号 = "); sb.Append(data[0]);
            sb.Append(" and 業務番号 = "); sb.Append(data[1]);
            sb.Append(" and 業務中区分 = "); sb.Append(data[2]);
            sb.Append(" and 費目区分 = "); sb.Append(data[3]);
            sb.Append(" and 経費種別番号 = "); sb.Append(data[4]);
            sb.Append(" and 行番号 = "); sb.Append(data[5]);
            sb.Append(";");
            yield return sb.ToString();

            sb.Length = 0;
            sb.Append("insert into DBK_率計算1(基準番号,業務番号,業務中区分,費目区分,経費種別番号,行番号,");
            sb.Append("式,対象業務中区分,対象経費費目区分,対象経費種別番号,対象経費細別番号,金額,対象名称)");
            sb.Append(" values (");
            // Key fields are appended as is, with no Null substitution.
            for (int j = 0; j < 6; j++)
            {
                sb.Append(data[j]);
                sb.Append(",");
            }

            // 式 is always quoted, so an empty formula is stored as '' rather than Null.
            sb.Append("'"); sb.Append(data[6].Replace("'", "''")); sb.Append("',");

            // Indexes 7 to 11 are the four 対象 columns and 金額, all numeric and nullable; each empty
            // field becomes Null.
            for (int j = 7; j < 12; j++)
            {
                if (data[j] == "") { sb.Append("Null"); }
                else { sb.Append(data[j]); }
                sb.Append(",");
            }
            // The name ends the list and, like 式, is quoted even when empty.
            sb.Append("'"); sb.Append(data[12].Replace("'", "''")); sb.Append("');");
            yield return sb.ToString();
        }

        /// <summary>
        /// Csv読み込み処理
        /// </summary>
        public static System.Collections.Generic.IEnumerable<string> DBK_率計算2(
            string readText)
        {
            //クエリ作成
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            // Reads twenty-two fields, positions 2 through 23, matching the twenty-two insert
            // columns one to one; the first seven (the key plus 行番号) also form the delete
            // condition.
            string[] data = new string[22];
            int i = 0;
            for (i = 0; i < data.Length; i++)
            {
                data[i] = CsvIo.Csv.GetCsvData(readText, i + 2);
            }
            sb.Length = 0;
            sb.Append("delete from DBK_率計算2");
            sb.Append(" where 基準番号 = "); sb.Append(data[0]);
            sb.Append(" and 業務番号 = "); sb.Append(data[1]);
            sb.Append(" and 業務中区分 = "); sb.Append(data[2]);
            sb.Append(" and 費目区分 = "); sb.Append(data[3]);
            sb.Append(" and 経費種別番号 = "); sb.Append(data[4]);
            sb.Append(" and 経費細別番号 = "); sb.Append(data[5]);
            sb.Append(" and 行番号 = "); sb.Append(data[6]);
            sb.Append(";");
            yield return sb.ToString();

            sb.Length = 0;
            sb.Append("insert into DBK_率計算2(基準番号,業務番号,業務中区分,費目区分,経費種別番号,経費細別番号,行番号,");
            sb.Append("範囲金額,計算方法,式,規格表示,率,定数Ａ,定数Ｂ,定数Ｃ,定数Ｄ,定数Ｅ,小式Ｑ,小式Ｒ,小式Ｓ,小式Ｔ,小式Ｕ)");
            sb.Append(" values (");
            // Indexes 0 to 8 cover the seven key columns, 範囲金額 and 計算方法; all are numeric, and any
            // empty one becomes Null in the insert.
            for (int j = 0; j < 9; j++)
            {
                if (data[j] == "") { sb.Append("Null"); }
                else { sb.Append(data[j]); }
                sb.Append(",");
            }
            // 式 and 規格表示, at indexes 9 and 10, are text: quoted when present and Null when empty.
            if (data[9] != "") { sb.Append("'").Append(data[9].Replace("'", "''")).Append("'"); }
            else { sb.Append("Null"); }
            sb.Append(",");

            if (data[10] != "") { sb.Append("'").Append(data[10].Replace("'", "''")).Append("'"); }
            else { sb.Append("Null"); }
            sb.Append(",");
            // Indexes 11 to 16 are 率 and 定数Ａ to 定数Ｅ, numeric and nullable.
            for (int j = 11; j < 17; j++)
            {
                if (data[j] == "") { sb.Append("Null"); }
                else { sb.Append(data[j]); }
                sb.Append(",");
            }
            // The five 小式 columns, indexes 17 to 21, are quoted text or Null; the check against
            // data.Length - 1 puts the closing ");" after index 21 instead of a comma.
            for (int j = 17; j < data.Length; j++)
            {
                if (data[j] == "") { sb.Append("Null"); }
                else { sb.Append("'").Append(data[j].Replace("'", "''")).Append("'"); }
                if (j < data.Length - 1)
                {
                    sb.Append(",");
                }
                else
                {
                    sb.Append(");");
                }
            }
            yield return sb.ToString();
        }

        /// <summary>
        /// Csv読み込み処理
        /// </summary>
        public static System.Collections.Generic.IEnumerable<string> MST_業務区分名称(
            string readText)
        {
            //クエリ作成
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            // Reads four fields, positions 2 through 5, keyed on 基準番号 and 業務区分番号; it is built the
            // same way as DBK_経費_業務区分, with the name and 削除不可 set to Null when empty.
            string[] data = new string[4];
            int i = 0;
            for (i = 0; i < data.Length; i++)
            {
                data[i] = CsvIo.Csv.GetCsvData(readText, i + 2);
            }
            sb.Length = 0;
            sb.Append("delete from MST_業務区分名称");
            sb.Append(" where 基準番号 = "); sb.Append(data[0]);
            sb.Append(" and 業務区分番号 = "); sb.Append(data[1]);
            sb.Append(";");
            yield return sb.ToString();

            sb.Length = 0;
            sb.Append("insert into MST_業務区分名称(基準番号,業務区分番号,業務区分名称,削除不可)");
            sb.Append(" values (");
            sb.Append(data[0]); sb.Append(",");
            sb.Append(data[1]); sb.Append(",");
            if (data[2] == "") { sb.Append("Null"); }
            else { sb.Append("'").Append(data[2].Replace("'", "''")).Append("'"); }
            sb.Append(",");
            if (data[3] == "") { sb.Append("Null"); }
            else { sb.Append(data[3]); }
            sb.Append(");");

            yield return sb.ToString();
        }

        /// <summary>
        /// Csv読み込み処理
        /// </summary>
        public static System.Collections.Generic.IEnumerable<string> DBK_経費細別(
            string readText)
        {
            //クエリ作成
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            // Reads seven fields: six numeric key columns used in both statements, and the name,
            // which is the only value that can become Null.
            string[] data = new string[7];
            int i = 0;
            for (i = 0; i < data.Length; i++)
            {
                data[i] = CsvIo.Csv.GetCsvData(readText, i + 2);
            }
            sb.Length = 0;
            sb.Append("delete from DBK_経費細別");
            sb.Append(" where 基準番号 = "); sb.Append(data[0]);
            sb.Append(" and 業務番号 = "); sb.Append(data[1]);
            sb.Append(" and 業務中区分 = "); sb.Append(data[2]);
            sb.Append(" and 費目区分 = "); sb.Append(data[3]);
            sb.Append(" and 経費種別 = "); sb.Append(data[4]);
            sb.Append(" and 経費細別 = "); sb.Append(data[5]);
            sb.Append(";");
            yield return sb.ToString();

            sb.Length = 0;
            sb.Append("insert into DBK_経費細別(基準番号,業務番号,業務中区分,費目区分,経費種別,経費細別,経費細別名)");
            sb.Append(" values (");
            sb.Append(data[0]); sb.Append(",");
            sb.Append(data[1]); sb.Append(",");
            sb.Append(data[2]); sb.Append(",");
            sb.Append(data[3]); sb.Append(",");
            sb.Append(data[4]); sb.Append(",");
            sb.Append(data[5]); sb.Append(",");
            if (data[6] == "") { sb.Append("Null"); }
            else { sb.Append("'").Append(data[6].Replace("'", "''")).Append("'"); }
            sb.Append(");");
            yield return sb.ToString();
        }


        /// <summary>
        /// Csv読み込み処理
        /// </summary>
        public static System.Collections.Generic.IEnumerable<string> MST_職種区分(
            string readText)
        {
            //クエリ作成
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            // Reads ten fields, positions 2 through 11; only the first three form the delete key,
            // while the remaining seven are classification, name and type columns.
            string[] data = new string[10];
            int i = 0;
            for (i = 0; i < data.Length; i++)
            {
                data[i] = CsvIo.Csv.GetCsvData(readText, i + 2);
            }

            sb.Length = 0;
            sb.Append("delete from MST_職種区分");
            sb.Append(" where 基準番号 = "); sb.Append(data[0]);
            sb.Append(" and 業務区分 = "); sb.Append(data[1]);
            sb.Append(" and 明細行番号 = "); sb.Append(data[2]);
            sb.Append(";");
            yield return sb.ToString();

            sb.Length = 0;
            sb.Append("insert into MST_職種区分(基準番号,業務区分,明細行番号,大分類,中分類,小分類,連番,職種名称,規格,労務タイプ)");
            sb.Append(" values (");
            sb.Append(data[0]); sb.Append(",");
            sb.Append(data[1]); sb.Append(",");
            sb.Append(data[2]); sb.Append(",");
            // The four classification fields are always quoted, so empty ones are stored as '';
            // 職種名称 and 規格 below become Null when empty.
            sb.Append("'"); sb.Append(data[3].Replace("'", "''")); sb.Append("'"); sb.Append(",");
            sb.Append("'"); sb.Append(data[4].Replace("'", "''")); sb.Append("'"); sb.Append(",");
            sb.Append("'"); sb.Append(data[5].Replace("'", "''")); sb.Append("'"); sb.Append(",");
            sb.Append("'"); sb.Append(data[6].Replace("'", "''")); sb.Append("'"); sb.Append(",");
            if (data[7] == "") { sb.Append("Null"); }
            else { sb.Append("'").Append(data[7].Replace("'", "''")).Append("'"); }
            sb.Append(",");
            if (data[8] == "") { sb.Append("Null"); }
            else { sb.Append("'").Append(data[8].Replace("'", "''")).Append("'"); }
            sb.Append(",");
            // 労務タイプ is reduced to 0 or 1: an empty field or exactly "0" gives 0, and any other
            // text gives 1. For example, "2" gives 1, and so does " 0" with a leading space.
            if (data[9] == "" || data[9] == "0") { sb.Append("0"); }
            else { sb.Append("1"); }
            sb.Append(");");
            yield return sb.ToString();
        }

        /// <summary>
        /// Csv読み込み処理
        /// </summary>
        public static System.Collections.Generic.IEnumerable<string> DBK_丸め(
            string readText)
        {
            //クエリ作成
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            // Reads twelve fields, positions 2 through 13, keyed on the first six; the second key
            // column here is 業務区分, where DBK_費目 uses 業務番号.
            string[] data = new string[12];
            int i = 0;
            for (i = 0; i < data.Length; i++)
            {
                data[i] = CsvIo.Csv.GetCsvData(readText, i + 2);
            }
            sb.Length = 0;
            sb.Append("delete from DBK_丸め");
            sb.Append(" where 基準番号 = "); sb.Append(data[0]);
            sb.Append(" and 業務区分 = "); sb.Append(data[1]);
            sb.Append(" and 業務中区分 = "); sb.Append(data[2]);
            sb.Append(" and 費目区分 = "); sb.Append(data[3]);
            sb.Append(" and 経費種別 = "); sb.Append(data[4]);
            sb.Append(" and 経費細別 = "); sb.Append(data[5]);
            sb.Append(";");
            yield return sb.ToString();

            sb.Length = 0;
            sb.Append("insert into DBK_丸め(基準番号,業務区分,業務中区分,費目区分,経費種別,経費細別,桁,丸め種別,丸め名称,対象項目,");
            sb.Append("率積フラグ,桁名称)");
            sb.Append(" values (");
            sb.Append(data[0]); sb.Append(",");
            sb.Append(data[1]); sb.Append(",");
            sb.Append(data[2]); sb.Append(",");
            sb.Append(data[3]); sb.Append(",");
            sb.Append(data[4]); sb.Append(",");
            sb.Append(data[5]); sb.Append(",");
            // 桁 and 丸め種別 at indexes 6 and 7, and 率積フラグ at index 10, are appended unquoted with no
            // Null handling, while the two names and 桁名称 are always quoted.
            sb.Append(data[6]); sb.Append(",");
            sb.Append(data[7]); sb.Append(",");
            sb.Append("'"); sb.Append(data[8].Replace("'", "''")); sb.Append("',");
            sb.Append("'"); sb.Append(data[9].Replace("'", "''")); sb.Append("',");
            sb.Append(data[10]); sb.Append(",");
            sb.Append("'"); sb.Append(data[11].Replace("'", "''")); sb.Append("');");
            yield return sb.ToString();
        }

    }
}
