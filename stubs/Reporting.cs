// Stand-in for the Reporting part of the maker's NORSAREX.Utilities assembly: a table of texts and a
// Word generator that writes it through DocumentFormat.OpenXml.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using NORSAREX.Device.Interfaces.Reporting;
using NORSAREX.Enums;
using NORSAREX.Logger;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace NORSAREX.Utilities.Reporting
{
  public enum BordersStyle
  {
    None
  }

  public class TextData
  {
    public string ReportText { get; set; }
  }

  public class TableCell
  {
    public TextData Data { get; set; }
  }

  /// <summary>
  /// A table of rows of cells
  /// </summary>
  public class TableData
  {
    public TableData(int columnCount, BordersStyle bordersStyle)
    {
      ColumnCount = columnCount;
      Rows = new List<TableCell[]>();
    }

    public int ColumnCount { get; private set; }

    public List<TableCell[]> Rows { get; private set; }

    public TableCell[] AddRow()
    {
      var row = Enumerable.Range(0, ColumnCount).Select(i => new TableCell()).ToArray();
      Rows.Add(row);
      return row;
    }
  }

  public class ReportingOption
  {
    public OutputType OutputType { get; set; }

    public string FileName { get; set; }
  }

  public class ReportingContent
  {
    public TableData Content { get; private set; }

    public void Generate(ReportingOption option, TableData table)
    {
      Content = table;
    }
  }

  /// <summary>
  /// Writes the content as one Word table
  /// </summary>
  public class WordGenerator : IReportingGenerator
  {
    private readonly ReportingOption option_;

    public WordGenerator(ReportingOption option)
    {
      option_ = option;
    }

    public bool Generate(TableData content)
    {
      try
      {
        using (var document = WordprocessingDocument.Create(option_.FileName, DocumentFormat.OpenXml.WordprocessingDocumentType.Document))
        {
          var table = new W.Table(new W.TableProperties(), new W.TableGrid(Enumerable.Range(0, content.ColumnCount).Select(i => new W.GridColumn())));
          table.Append(content.Rows.Select(row => new W.TableRow(row.Select(cell =>
            new W.TableCell(new W.Paragraph(new W.Run(new W.Text(cell.Data == null ? string.Empty : cell.Data.ReportText))))))));
          document.AddMainDocumentPart().Document = new W.Document(new W.Body(table));
        }
        return true;
      }
      catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is ArgumentException || e is NotSupportedException)
      {
        LcLogger.Debug(ToString(), e.Message);
        return false;
      }
    }
  }
}
