/*
 * Draws a page decoration layer for a PDF built with iTextSharp: a centred header, a grey line of
 * report text behind each page's content, and a blue linked footer at each page bottom. iText
 * calls the overridden handlers as the writer opens the document and starts and ends pages. All
 * three read the public string fields and the frmList.rptLanguageKeys dictionary, whose
 * Orientation entry chooses right-to-left or left-to-right layout. The fields must be set before
 * the document is opened, because the header is drawn then.
 */
using System;
using System.IO;

using iTextSharp.text;

using iTextSharp.text.pdf;
using System.Data.SQLite;

namespace BarList
{
    /// <summary>
    /// Register an instance as the writer's page event before opening the document so these
    /// handlers run.
    /// </summary>
    public class PDFFooter : PdfPageEventHelper
    {

        /// <summary>
        /// The value "Template" also makes OnEndPage add the configured footer lines pdffooterline1
        /// to pdffooterline4.
        /// </summary>
        public String header = "";
        public string footer = "";
        /// <summary>
        /// reportTextParam1 appears in both the grey start-of-page text and the footer link text;
        /// reportTextParam2 appears only in the footer link.
        /// </summary>
        public string reportTextParam1 = "";
        public string reportTextParam2 = "";


        public override void OnOpenDocument(PdfWriter writer, Document document)
        {
        
            base.OnOpenDocument(writer, document);

            PdfPTable tabHead = new PdfPTable(1);

            tabHead.DefaultCell.Border = 0;
            // Absolute positioning with WriteSelectedRows needs TotalWidth set; here it spans the
            // content area between the margins.
            tabHead.TotalWidth = document.Right - document.Left;

            PdfPCell cell = null;

            // The font is loaded from the process's current working directory, so the file must
            // sit there at run time; IDENTITY_H encoding lets Unicode glyphs, including
            // right-to-left scripts, be shown.
            string fontPath = Path.Combine(Directory.GetCurrentDirectory(), "ARIALUNI.TTF");
            BaseFont bfHe = BaseFont.CreateFont(fontPath, BaseFont.IDENTITY_H, false);
            Font fontHe = new Font(bfHe, 12, Font.NORMAL);
            // This left-to-right cell is replaced below when the layout is right-to-left.
            cell = new PdfPCell(new Phrase(header, fontHe))
            {
                HorizontalAlignment = Element.ALIGN_CENTER
            };

            // The indexer is used here, so rptLanguageKeys must contain an Orientation entry when
            // the document opens.
            if (frmList.rptLanguageKeys["Orientation"].Equals("R2L"))
            {

                cell = new PdfPCell(new Phrase(header, fontHe))
                {
                    HorizontalAlignment = Element.ALIGN_CENTER,
                    RunDirection = PdfWriter.RUN_DIRECTION_RTL
                };

                
            }
            
            cell.BorderWidth = 0;
            tabHead.AddCell(cell);
            // Rows 0 to -1 means all rows; the table's top edge sits 20 points above the top
            // margin. Because this runs in OnOpenDocument, the header is drawn once, on the first
            // page only.
            tabHead.WriteSelectedRows(0, -1, 0, (document.Top + 20), writer.DirectContent);
        }


        public override void OnStartPage(PdfWriter writer, Document document)
        {
         
            base.OnStartPage(writer, document);

            // The leading newline pushes the text down one line inside its column; an empty
            // reportTextParam1 gives an empty phrase, so nothing shows.
            string strFooter = reportTextParam1.Length > 0 ? "\n" + reportTextParam1 : "";

            float fontSize = 10;
            float xPosition = 50;
            // Fixed page coordinates in points: the column spans y 680 to 710 and x 50 to 400
            // (right-to-left) or 50 to 550, whatever the page size. Leading is 10 × 1.4 = 14.
            float yPosition = 680;

            try
            {
                // DirectContentUnder draws beneath the page's normal content, so the light grey
                // text sits behind it.
                PdfContentByte cb = writer.DirectContentUnder;
                string fontPath = Path.Combine(Directory.GetCurrentDirectory(), "ARIALUNI.TTF");
                BaseFont bf = BaseFont.CreateFont(fontPath, BaseFont.IDENTITY_H, false);
                Font customfont = new Font(bf, fontSize, Font.NORMAL, BaseColor.LIGHT_GRAY);


                ColumnText ct = new ColumnText(cb);

                if (frmList.rptLanguageKeys["Orientation"].Equals("R2L"))
                {

                    ct.RunDirection = PdfWriter.RUN_DIRECTION_RTL;
                    ct.SetSimpleColumn(new Phrase(strFooter, customfont), xPosition, yPosition, 400, yPosition + 30, fontSize * 1.4f, Element.ALIGN_RIGHT);
                }
                else
                {

                    ct.RunDirection = PdfWriter.RUN_DIRECTION_LTR;
                    ct.SetSimpleColumn(new Phrase(strFooter, customfont), xPosition, yPosition, 550, yPosition + 30, fontSize * 1.4f, Element.ALIGN_LEFT);
                }
                ct.Go();
            }
            catch (Exception ex)
            {
                // Failures such as a missing font file are only logged, and the page goes on
                // without this text.
                Console.Error.WriteLine(ex.Message);
            }
        }


        public override void OnEndPage(PdfWriter writer, Document document)
        {
        
            base.OnEndPage(writer, document);

            PdfPTable tabFot = new PdfPTable(1);
            PdfPCell cell= new PdfPCell();
            tabFot.TotalWidth = document.Right - document.Left;

            string fontPath = Path.Combine(Directory.GetCurrentDirectory(), "ARIALUNI.TTF");
            BaseFont bfLink = BaseFont.CreateFont(fontPath, BaseFont.IDENTITY_H, false);
            Font fontLink = new Font(bfLink, 14, Font.BOLD, BaseColor.BLUE);

            // Fallback target for the footer link when rptLanguageKeys is null or has no
            // websitelink entry.
            String link = "https://www.vendor.example/videos";


            if (frmList.rptLanguageKeys != null)
            {
                if (frmList.rptLanguageKeys.ContainsKey("websitelink"))
                {
                    link = frmList.rptLanguageKeys["websitelink"];

                }
            }

            // Each non-empty parameter is prefixed with a newline; if both are empty, the anchor
            // has empty text but still carries the link.
            Anchor anchor = new Anchor(((reportTextParam1.Length > 0) ? "\n" + reportTextParam1 : "") + ((reportTextParam2.Length > 0) ? "\n" + reportTextParam2 : ""), fontLink);
            anchor.Reference = link;

            Phrase pFooter = new Phrase();

            int footerHight = 0;
            // Only the exact header "Template" adds the configured footer lines; any other header
            // gives footerHight 0.
            if (header != null && header.Equals("Template"))
            {
                

                if (frmList.rptLanguageKeys != null)
                {
                    if (frmList.rptLanguageKeys.ContainsKey("pdffooterline1"))
                    {
                        if (frmList.rptLanguageKeys["pdffooterline1"].Length > 0)
                        {
                            

                            // Each line is followed by three newlines, and the footer is raised 45
                            // points per line added, so the table has room for them above the
                            // bottom margin.
                            Anchor anchor1 = new Anchor((frmList.rptLanguageKeys["pdffooterline1"]) + "\n\n\n", fontLink);
                            


                            if (frmList.rptLanguageKeys != null)
                            {
                                if (frmList.rptLanguageKeys.ContainsKey("pdffooterline1link"))
                                {
                                    if (frmList.rptLanguageKeys["pdffooterline1link"].Length > 0)
                                    {
                                        anchor1.Reference = frmList.rptLanguageKeys["pdffooterline1link"];

                                    }

                                }
                            }

                            pFooter.Add(anchor1);
                           
                            footerHight += 45;
                        }
                    }

                    if (frmList.rptLanguageKeys.ContainsKey("pdffooterline2"))
                    {
                        if (frmList.rptLanguageKeys["pdffooterline2"].Length > 0)
                        {
                            Anchor anchor2 = new Anchor((frmList.rptLanguageKeys["pdffooterline2"]) + "\n\n\n", fontLink);
                           



                            if (frmList.rptLanguageKeys != null)
                            {
                                if (frmList.rptLanguageKeys.ContainsKey("pdffooterline2link"))
                                {
                                    if (frmList.rptLanguageKeys["pdffooterline2link"].Length > 0)
                                    {
                                        anchor2.Reference = frmList.rptLanguageKeys["pdffooterline2link"];

                                    }

                                }
                            }

                            pFooter.Add(anchor2);
                           
                            footerHight += 45;
                        }
                    }

                    if (frmList.rptLanguageKeys.ContainsKey("pdffooterline3"))
                    {
                        if (frmList.rptLanguageKeys["pdffooterline3"].Length > 0)
                        {



                            Anchor anchor3 = new Anchor((frmList.rptLanguageKeys["pdffooterline3"]) + "\n\n\n", fontLink);
                            
                            if (frmList.rptLanguageKeys != null)
                            {
                                if (frmList.rptLanguageKeys.ContainsKey("pdffooterline3link"))
                                {
                                    if (frmList.rptLanguageKeys["pdffooterline3link"].Length > 0)
                                    {
                                        anchor3.Reference = frmList.rptLanguageKeys["pdffooterline3link"];

                                    }

                                }
                            }

                            pFooter.Add(anchor3);
                            
                            footerHight += 45;
                        }
                    }

                    if (frmList.rptLanguageKeys.ContainsKey("pdffooterline4"))
                    {
                        if (frmList.rptLanguageKeys["pdffooterline4"].Length > 0)
                        {

                            Anchor anchor4 = new Anchor((frmList.rptLanguageKeys["pdffooterline4"]) + "\n\n\n", fontLink);
                            



                            if (frmList.rptLanguageKeys != null)
                            {
                                if (frmList.rptLanguageKeys.ContainsKey("pdffooterline4link"))
                                {
                                    if (frmList.rptLanguageKeys["pdffooterline4link"].Length > 0)
                                    {
                                        anchor4.Reference = frmList.rptLanguageKeys["pdffooterline4link"];

                                    }

                                }
                            }

                            pFooter.Add(anchor4);
                            
                            footerHight += 45;
                        }
                    }
                }

            }




            // The footer text and the report-text link are added after any template lines, so they
            // appear below them.
            pFooter.Add(new Phrase(footer, fontLink));
            pFooter.Add(anchor);

            // Like the header, this indexer needs an Orientation entry and runs for every page.
            if (frmList.rptLanguageKeys["Orientation"].Equals("R2L"))
            {

                cell = new PdfPCell(pFooter)
                {
                    HorizontalAlignment = Element.ALIGN_CENTER,
                    RunDirection = PdfWriter.RUN_DIRECTION_RTL
                };
            }
            else
            {
                cell = new PdfPCell(pFooter)
                {
                    HorizontalAlignment = Element.ALIGN_CENTER
                };
            }

            cell.BorderWidth = 0;

            tabFot.AddCell(cell);
            // The y value is the table's top edge, and rows are drawn downward from it. Example: a
            // bottom margin at 36 with all four template lines gives 36 + 30 + 180 = 246.
            tabFot.WriteSelectedRows(0, -1, 0, (document.Bottom) + 30 + footerHight, writer.DirectContent);
        }

        public override void OnCloseDocument(PdfWriter writer, Document document)
        {
            
            // Only the base handler runs here; nothing extra is drawn when the document closes.
            base.OnCloseDocument(writer, document);

        }


    }
}
