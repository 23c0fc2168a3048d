using DoorManageToolsClient.Entity;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace DoorManageToolsClient.Util
{
    /// <summary>
    /// Person and record lists as CSV files (GBK, so Excel opens them on Chinese Windows). A file
    /// is named after its title inside the chosen folder; its first line holds the headers.
    /// </summary>
    public static class ExcelUtil
    {
        private static Encoding CsvEncoding
        {
            get { return Encoding.GetEncoding(EncodingUtil.Code_936); }
        }

        /// <summary>
        /// The persons of a CSV in the template's columns, or null when it cannot be read.
        /// </summary>
        public static List<PersonInfo> ImportPersonToDevice(string csvPath)
        {
            string[] lines;
            try
            {
                lines = File.ReadAllLines(csvPath, CsvEncoding);
            }
            catch (IOException)
            {
                return null;
            }
            List<PersonInfo> persons = new List<PersonInfo>();
            foreach (string line in lines.Skip(1).Where(l => !string.IsNullOrWhiteSpace(l)))
            {
                List<string> cells = ParseLine(line);
                while (cells.Count < 11)
                {
                    cells.Add("");
                }
                PersonInfo person = new PersonInfo
                {
                    SzID = cells[0],
                    SzName = cells[1],
                    SzGroupID = cells[2],
                    SzBirthday = cells[4],
                    SzIdNo = cells[5],
                    SzCardID = cells[6],
                    SzNationality = cells[7],
                    SzProvince = cells[8],
                    SzCity = cells[9],
                    JpgName = cells[10],
                };
                if (int.TryParse(cells[3], out int gender))
                {
                    person.S32Gender = gender;
                }
                else
                {
                    person.Sex = cells[3];
                }
                person.SzFaceID = Path.GetFileNameWithoutExtension(person.JpgName);
                persons.Add(person);
            }
            return persons;
        }

        /// <summary>
        /// Writes the import template: the headers and the sample rows.
        /// </summary>
        public static void ExportTemplateToCSV(string title, List<PersonInfo> persons, List<string> headers, string filePath)
        {
            WriteLines(CsvFile(filePath, title), false, new[] { headers }.Concat(persons.Select(PersonCells)));
        }

        /// <summary>
        /// Writes one page of persons (page 1 starts the file with the headers) and each person's
        /// photo beside the file as &lt;face ID&gt;.jpg, counting each person on progress.
        /// </summary>
        public static void ExportPersonsToCSV(string title, List<PersonInfo> persons, List<string> headers, DeviceInfo device,
            UcUserManageViewModel ucUserManageViewModel, ShowProgressViewModel progressViewModel, string filePath, int pageIndex, IntPtr imageBuffer)
        {
            List<IEnumerable<string>> rows = new List<IEnumerable<string>>();
            if (pageIndex == 1)
            {
                rows.Add(headers);
            }
            foreach (PersonInfo person in persons)
            {
                person.JpgName = person.SzFaceID + ".jpg";
                ucUserManageViewModel.GetPersonImage(device, person, Path.Combine(filePath, person.JpgName), imageBuffer);
                rows.Add(PersonCells(person));
                Step(progressViewModel);
            }
            WriteLines(CsvFile(filePath, title), pageIndex > 1, rows);
        }

        /// <summary>
        /// Writes one page of access records (page 1 starts the file with the headers), counting
        /// each record on progress.
        /// </summary>
        public static void ExportRecordsToCSV(string title, List<OpenRecordInfo> records, List<string> headers, DeviceInfo device,
            UcOpenRecordViewModel ucOpenRecordViewModel, ShowProgressViewModel progressViewModel, string filePath, int pageIndex)
        {
            List<IEnumerable<string>> rows = new List<IEnumerable<string>>();
            if (pageIndex == 1)
            {
                rows.Add(headers);
            }
            foreach (OpenRecordInfo record in records)
            {
                rows.Add(new[]
                {
                    record.SzID, record.SzName, record.SzGroupID, record.Sex, record.StDateTime, record.S32OpenStatusStr,
                    record.S32RecordTypeStr, record.FTemperature, record.SzCardID, record.SzIdNo,
                    record.FRecognitionScore.ToString(), record.SzSmallImagePath
                });
                Step(progressViewModel);
            }
            WriteLines(CsvFile(filePath, title), pageIndex > 1, rows);
        }

        private static IEnumerable<string> PersonCells(PersonInfo person)
        {
            return new[]
            {
                person.SzID, person.SzName, person.SzGroupID, person.S32Gender.ToString(), person.SzBirthday, person.SzIdNo,
                person.SzCardID, person.SzNationality, person.SzProvince, person.SzCity, person.JpgName
            };
        }

        private static void Step(ShowProgressViewModel progressViewModel)
        {
            if (progressViewModel != null)
            {
                progressViewModel.ProgressNum++;
                App.DoEvents();
            }
        }

        private static string CsvFile(string folder, string title)
        {
            return Path.Combine(folder, title + ".csv");
        }

        private static void WriteLines(string file, bool append, IEnumerable<IEnumerable<string>> rows)
        {
            using (StreamWriter writer = new StreamWriter(file, append, CsvEncoding))
            {
                foreach (IEnumerable<string> row in rows)
                {
                    writer.WriteLine(string.Join(",", row.Select(Quote)));
                }
            }
        }

        /// <summary>
        /// A cell quoted when it holds a comma, quote or line break.
        /// </summary>
        private static string Quote(string cell)
        {
            cell = cell ?? "";
            return cell.IndexOfAny(new[] { ',', '"', '\r', '\n' }) < 0 ? cell : "\"" + cell.Replace("\"", "\"\"") + "\"";
        }

        private static List<string> ParseLine(string line)
        {
            List<string> cells = new List<string>();
            StringBuilder cell = new StringBuilder();
            bool quoted = false;
            for (int i = 0; i < line.Length; i++)
            {
                char c = line[i];
                if (quoted && c == '"' && i + 1 < line.Length && line[i + 1] == '"')
                {
                    cell.Append('"');
                    i++;
                }
                else if (c == '"')
                {
                    quoted = !quoted;
                }
                else if (c == ',' && !quoted)
                {
                    cells.Add(cell.ToString().Trim());
                    cell.Clear();
                }
                else
                {
                    cell.Append(c);
                }
            }
            cells.Add(cell.ToString().Trim());
            return cells;
        }
    }
}
