/*
 * Writes the whole report PDF to a file: it opens an A4 document with 30-point side and 15-point
 * top and bottom margins, stamps a version mark, then paints each page that FactoryPages returns,
 * in order. DocumentException and IOException become EAException carrying only their message, and
 * ReportException and EAException pass through. Any other exception shows a message box and is
 * logged, and Generate then returns normally to its caller.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

using iTextSharp.text;
using iTextSharp.text.pdf;

using Velledex.EA.Entities;
using Velledex.EA.Utils;
using Velledex.Report.Pdf.Pages;

namespace Velledex.Report.Pdf
{
	public static class PrimaryReport
	{
		public static void Generate(string fileName, ReportParams reportParams)
		{
			Document document = new Document(PageSize.A4, 30, 30, 15, 15);
			try
			{
				Cursor.Current = Cursors.WaitCursor;

				// An existing read-only file is rejected before FileMode.Create would try to
				// overwrite it.
				if (File.Exists(fileName) && (File.GetAttributes(fileName) & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
					throw new EAException(fileName + "\nFile is read only.");

				PdfWriter writer = PdfWriter.GetInstance(document, new FileStream(fileName, FileMode.Create));
				document.Open();

				DoStamp(writer);

				FactoryPages factoryPages = new FactoryPages(reportParams);
				foreach (IPaintPage page in factoryPages.GetPdfPages(document))
				{
					page.Paint();
				}
			}
			catch (DocumentException ex)
			{
				throw new EAException(ex.Message);
			}
			catch (IOException ex)
			{
				throw new EAException(ex.Message);
			}
			catch (ReportException ex)
			{
				throw ex;
			}
			catch (EAException ex)
			{
				throw ex;
			}
			catch (Exception ex)
			{
				MessageBox.Show("Application can't Generate report", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				Logger.WriteError("PrimaryReport.Generate", ex.Message + " Stack: " + ex.StackTrace, ex);
			}
			finally
			{
				Cursor.Current = Cursors.Default;
				document.Close();
			}
		}

		public static void DoStamp(PdfWriter writer)
		{
			PdfContentByte cb = writer.DirectContent;
			cb.BeginText();
			// Each text is drawn twice, the second copy 2 points left and up from the first, so
			// the first copy shows as a shadow: black under light blue for 6.6, grey under white
			// for VER.
			BaseFont bf = BaseFont.CreateFont("Helvetica-Bold", "Cp1252", false);
			cb.SetFontAndSize(bf, 80);

			cb.SetTextMatrix(122, 418);
			cb.SetRgbColorFill(0, 0, 0);
			cb.ShowText("6.6");

			cb.SetTextMatrix(120, 420);
			cb.SetRgbColorFill(125, 152, 208);
			cb.ShowText("6.6");

			bf = BaseFont.CreateFont("Helvetica", "Cp1252", false);
			cb.SetFontAndSize(bf, 30);

			cb.SetTextMatrix(72, 434);
			cb.SetRgbColorFill(125, 125, 125);
			cb.ShowText("VER");

			cb.SetTextMatrix(70, 436);
			cb.SetRgbColorFill(255, 255, 255);
			cb.ShowText("VER");
			cb.EndText();
		}
	}
}
