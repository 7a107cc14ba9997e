/*
 * Pulls one field, counted from 1, out of a CSV line, tracking quote state so that commas inside
 * quotes do not start a new field.
 */
namespace CsvIo
{
    /// <summary>
    /// Csv読み込みクラス
    /// </summary>
    public class Csv
    {
        /// <summary>
        /// Csv1行のn番目(1から数える)の項目を取得する
        /// ダブルクォートで囲んだ項目はカンマを含められ、その中の "" は " 1文字になる
        /// 行にない項目は "" を返す
        /// </summary>
        public static string GetCsvData(string readText, int n)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            int field = 1;
            bool quoted = false;
            for (int i = 0; i < readText.Length; i++)
            {
                char c = readText[i];
                // Inside quotes a doubled quote skips the first one and falls through to append
                // the second.
                if (c == '"' && quoted && i + 1 < readText.Length && readText[i + 1] == '"')
                {
                    i++;
                }
                else if (c == '"')
                {
                    // A single quote only toggles quoting and is never copied, so a"b" gives ab.
                    quoted = !quoted;
                    continue;
                }
                else if (c == ',' && !quoted)
                {
                    field++;
                    continue;
                }
                // Every character is scanned but only field n is kept, so an n below 1 or past the
                // last field gives "".
                if (field == n) { sb.Append(c); }
            }
            return sb.ToString();
        }
    }
}
