/*
 * Builds a pre-test connection diagram as an ordered list of drawing objects. The list holds a
 * test board image, then either a signal generator image with two HEAC line paths or 50 Ohm
 * termination marks, then optional scope probe paths with channel labels, then either a DUT image
 * or a second pair of termination marks. The boolean flags choose which pieces appear, and the two
 * channel strings are used only in the probe labels. Image files are resolved under
 * ImageDirectory, which falls back to a "parts" folder under the standard images directory until a
 * value is set. All coordinates are fixed pixel positions laid out around the board image at (500,
 * 0).
 */
using TelbeRen.DormeDor.Base;
using TelbeRen.DormeDor.Base.Drawing;
using System.Collections.Generic;
using System.Drawing;

using System.IO;

namespace TelbeRen.DormeDor.eHdmiPhyTester
{
    public static class HeacConnectionDiagramGenerator
    {
        #region Private members

        /// <summary>
        /// Null means no override, so the getter computes the default path on every read instead of
        /// caching it.
        /// </summary>
        private static string m_ImageDirectory = null;

        #endregion

        #region Properties

        /// <summary>
        /// Defines the directory where the part images are stored
        /// </summary>
        public static string ImageDirectory
        {
            get
            {
                if (m_ImageDirectory == null)
                {
                    // Assigning null to ImageDirectory later brings this computed default back.
                    return Path.Combine(VFDirectories.Images(ProgramInformation.Standard), "parts");
                }
                return m_ImageDirectory;
            }
            set
            {
                m_ImageDirectory = value;
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Generate pre test diagram for connection setup.
        /// </summary>
        public static List<VFDrawingObject> GenerateImage(bool isi, bool dutConnected, bool scopeConnected, string heacPlusChan, string heacMinusChan, bool generatorsConnected, bool commonMode)
        {
            // The list keeps insertion order, so the test board is always its first element.
            List<VFDrawingObject> drawing = new List<VFDrawingObject>();

            //Add test board image.
            VFImage testBoard = new VFImage("Test Board");
            // The same flag also decides, at the end, whether a DUT image or the right-hand
            // termination marks are added.
            if (dutConnected)
            {
                testBoard.ImagePath = Path.Combine(ImageDirectory, "TestBoardWithLowSpeedCable.png");
            }
            else
            {
                testBoard.ImagePath = Path.Combine(ImageDirectory, "TestBoard.png");
            }
            testBoard.SetLocation(500, 0);
            drawing.Add(testBoard);

            // When no generators are connected, isi is ignored and the HEAC inputs get termination
            // marks instead of line paths.
            if (generatorsConnected)
            {
                //Add 81150A image.
                VFImage car = new VFImage("81150");
                string path = "";
                path = Path.Combine(ImageDirectory, "Audio_81150.png");
                
                car.SetLocation(4, 126);
                car.ImagePath = path;

                drawing.Add(car);

                // With isi, both HEAC lines rise to the ISI connector image near the top of the
                // board; without it they drop toward the lower connectors.
                if (isi)
                {
                    // Add ISI
                    VFImage isiAssembly = new VFImage("ISI");
                    isiAssembly.ImagePath = Path.Combine(ImageDirectory, "ISI_Connectors.png");
                    
                    isiAssembly.SetLocation(483, 45);
                    drawing.Add(isiAssembly);

                    VFLinePath heacMinus = new VFLinePath("HEAC -");
                    heacMinus.LineWidth = 2;
                    // The HEAC - offsets sum to (129, -93), and the HEAC + offsets sum to (129,
                    // -90), so both paths end at x 542, at y 55 and y 92.
                    heacMinus.SetLocation(413, 148);
                    heacMinus.AddLine(0, -93);
                    heacMinus.AddLine(129, 0);
                    drawing.Add(heacMinus);

                    VFLinePath heacPlus = new VFLinePath("HEAC +");
                    heacPlus.LineWidth = 2;
                    heacPlus.SetLocation(413, 182);
                    heacPlus.AddLine(40, 0);
                    heacPlus.AddLine(0, -90);
                    heacPlus.AddLine(89, 0);
                    drawing.Add(heacPlus);
                }
                else
                {
                    // Here HEAC - sums to (129, 88), landing at (542, 236), and HEAC + sums to
                    // (127, 77), landing at (540, 259), beside the spots where the termination
                    // marks sit in the other branch.
                    VFLinePath heacMinus1 = new VFLinePath("HEAC -");
                    heacMinus1.LineWidth = 2;
                    heacMinus1.SetLocation(413, 148);
                    heacMinus1.AddLine(40, 0);
                    heacMinus1.AddLine(0, 88);
                    heacMinus1.AddLine(89, 0);
                    drawing.Add(heacMinus1);

                    VFLinePath heacPlus1 = new VFLinePath("HEAC +");
                    heacPlus1.LineWidth = 2;
                    heacPlus1.SetLocation(413, 182);
                    heacPlus1.AddLine(0, 77);
                    heacPlus1.AddLine(127, 0);
                    drawing.Add(heacPlus1);
                }
            }
            else
            {
                // Two 12 by 8 gold rectangles at y 232 and y 254 stand in for the missing
                // generator connection, with their label placed to the left at x 410.
                VFRectangleFilled fill = new VFRectangleFilled("50 Ohm Term 3");
                fill.SetLocation(530, 232);
                fill.SetSize(12, 8);
                fill.FillColor = Color.Gold;
                drawing.Add(fill);

                VFRectangleFilled fill1 = new VFRectangleFilled("50 Ohm Term 4");
                fill1.SetLocation(530, 254);
                fill1.SetSize(12, 8);
                fill1.FillColor = Color.Gold;
                drawing.Add(fill1);

                VFText text6 = new VFText("50 Ohm Term Text 2");
                text6.SetLocation(410, 240);
                text6.LineColor = Color.Orange;
                text6.Text = "50 Ohm Termination";
                text6.Font = new Font("Calibri", 9.75F, FontStyle.Bold);
                drawing.Add(text6);
            }

            if (scopeConnected)
            {
                // Probe- is drawn only in common mode, while Probe+ is drawn whenever the scope is
                // connected.
                if (commonMode)
                {
                    // Starting at (622, 248), the offsets sum to (-50, 153), so the path ends at
                    // (572, 401), just below the label row at y 380.
                    VFLinePath scopeProbeMinus = new VFLinePath("Probe-");
                    scopeProbeMinus.LineColor = Color.SlateBlue;
                    scopeProbeMinus.LineWidth = 2;
                    scopeProbeMinus.SetLocation(622, 248);
                    scopeProbeMinus.AddLine(0, -20);
                    scopeProbeMinus.AddLine(40, 0);
                    scopeProbeMinus.AddLine(0, 127);
                    scopeProbeMinus.AddLine(-90, 0);
                    scopeProbeMinus.AddLine(0, 46);
                    drawing.Add(scopeProbeMinus);

                    VFText scopeProbeMinusLabel = new VFText("Probe- Text");
                    scopeProbeMinusLabel.Font = new Font("Calibri", 8.25f);
                    scopeProbeMinusLabel.SetLocation(580, 380);
                    // The channel name is concatenated as given; a null value leaves the label
                    // ending in "- ", because string concatenation treats null as empty.
                    scopeProbeMinusLabel.Text = "Probe- (J207) - " + heacMinusChan;
                    scopeProbeMinusLabel.LineColor = Color.SlateBlue;
                    drawing.Add(scopeProbeMinusLabel);
                }

                VFLinePath scopeProbePlus = new VFLinePath("Probe+");
                scopeProbePlus.LineColor = Color.DodgerBlue;
                scopeProbePlus.LineWidth = 2;
                // Starting at (622, 252), the offsets sum to (-80, 150), so the path ends at (542,
                // 402). Its label sits at x 410, left of the Probe- label at x 580.
                scopeProbePlus.SetLocation(622, 252);
                scopeProbePlus.AddLine(0, 80);
                scopeProbePlus.AddLine(-80, 0);
                scopeProbePlus.AddLine(0, 70);
                drawing.Add(scopeProbePlus);

                VFText scopeProbePlusLabel = new VFText("Probe+ Text");
                scopeProbePlusLabel.Font = new Font("Calibri", 8.25f);
                scopeProbePlusLabel.SetLocation(410, 380);
                scopeProbePlusLabel.Text = "Probe+ (J204) - " + heacPlusChan;
                scopeProbePlusLabel.LineColor = Color.DodgerBlue;
                drawing.Add(scopeProbePlusLabel);
            }

            // The DUT image sits at (710, 180). Otherwise, two termination marks take its place at
            // x 710, with their label to the right at x 725.
            if (dutConnected)
            {
                VFImage targetDevice = new VFImage("DUT");
                targetDevice.SetLocation(710, 180);
                targetDevice.ImagePath = Path.Combine(ImageDirectory, "DUT.png");
                drawing.Add(targetDevice);
            }
            else
            {

                VFRectangleFilled fill = new VFRectangleFilled("50 Ohm Term 1");
                fill.SetLocation(710, 241);
                fill.SetSize(12, 8);
                fill.FillColor = Color.Gold;
                drawing.Add(fill);

                VFRectangleFilled fill1 = new VFRectangleFilled("50 Ohm Term 2");
                fill1.SetLocation(710, 254);
                fill1.SetSize(12, 8);
                fill1.FillColor = Color.Gold;
                drawing.Add(fill1);

                VFText text6 = new VFText("50 Ohm Term Text");
                text6.SetLocation(725, 245);
                text6.LineColor = Color.Orange;
                text6.Text = "50 Ohm Termination";
                text6.Font = new Font("Calibri", 9.75F, FontStyle.Bold);
                drawing.Add(text6);
            }

            // A new list is built on each call, and nothing is kept between calls.
            return drawing;
        }

        #endregion
    }
}
