/*
 * Loads status and module-label pictures embedded in this library and hands them out as shared
 * Image objects. Each public property is paired with one private static field and one fixed
 * manifest resource name. On the first read it opens the resource stream, wraps it in a new Bitmap
 * and stores that Bitmap in the field. Every later read returns the stored object without touching
 * the assembly again. The properties share no state, so they can be read in any order, and each
 * image is loaded only when something first asks for it.
 */
using System.Resources;
using System.Reflection;
using System.Windows.Forms;
using CabeceraUserControls;
using System.Drawing;

namespace CabeceraUserControls.Utils
{
    /// <summary>
    /// Images embedded in this assembly (GetExecutingAssembly) under CabeceraUserControls.Recursos.
    /// Each getter builds its bitmap on first access and then returns that same cached instance to
    /// every caller, so callers must not dispose or alter it. The null check takes no lock, so call
    /// the getters from the UI thread.
    /// </summary>
    public static class ImageManager
    {
        /// <summary>
        /// Status images: the ball colours in normal and small size, plus the server, frame, cross,
        /// lock and empty images.
        /// </summary>
        private static System.Drawing.Image lightBlueBall;
        /// <summary>
        /// Each field is assigned only by its own property getter, and nothing in this class sets
        /// it back to null. Once loaded, an image stays in memory for the rest of the process.
        /// </summary>
        private static System.Drawing.Image lightGreenBall;
        private static System.Drawing.Image blackBall;
        private static System.Drawing.Image greyBall;
        private static System.Drawing.Image greenBall;
        private static System.Drawing.Image amberBall;
        private static System.Drawing.Image redBall;
        /// <summary>
        /// server and frame come from files directly under Recursos, with no extra dotted segment
        /// before the file name. redCross uses the same shape-then-colour naming as the ball
        /// images.
        /// </summary>
        private static System.Drawing.Image server;
        private static System.Drawing.Image frame;
        private static System.Drawing.Image redCross;
        /// <summary>
        /// The small ball set has only four colours: black, green, amber and red. There is no small
        /// grey, light blue or light green field or property.
        /// </summary>
        private static System.Drawing.Image blackSmallBall;
        private static System.Drawing.Image greenSmallBall;
        private static System.Drawing.Image amberSmallBall;
        private static System.Drawing.Image redSmallBall;
        /// <summary>
        /// Named lockImage rather than lock because lock is a C# keyword and cannot be a plain
        /// identifier. The public property is still called Lock.
        /// </summary>
        private static System.Drawing.Image lockImage;
        /// <summary>
        /// Backs the Empty property, which is loaded from an embedded file like the others. Its
        /// getter never yields null: it either returns a Bitmap or throws.
        /// </summary>
        private static System.Drawing.Image empty;

        /// <summary>
        /// Module label images from Recursos.Labels, one per module type, plus UnknownModule.
        /// </summary>
        private static System.Drawing.Image unknownModule;
        /// <summary>
        /// C# identifiers cannot begin with a digit, so the label fields and properties put 8000 at
        /// the end of the name rather than the front.
        /// </summary>
        private static System.Drawing.Image acm8000;
        private static System.Drawing.Image cif8000;
        /// <summary>
        /// Twin, Ci, St, W and Ms variants each have their own field and their own embedded file,
        /// and no variant image is built from its base image. Adding a variant means adding a
        /// field, a property and a resource.
        /// </summary>
        private static System.Drawing.Image cifTwin8000;
        private static System.Drawing.Image dmt8000;
        private static System.Drawing.Image ecu8000;
        private static System.Drawing.Image fransat8000;
        private static System.Drawing.Image fransatD8000;
        private static System.Drawing.Image lpuEth8000;
        private static System.Drawing.Image mcu8000;
        private static System.Drawing.Image mcuEth8000;
        private static System.Drawing.Image sacEqOl8000;
        private static System.Drawing.Image sct8000;
        private static System.Drawing.Image sctCi8000;
        private static System.Drawing.Image sctNit8000;
        private static System.Drawing.Image sctTwin8000;
        private static System.Drawing.Image sctTwinCi8000;
        private static System.Drawing.Image sdm8000;
        private static System.Drawing.Image shaEqOl8000;
        private static System.Drawing.Image sm8000;
        private static System.Drawing.Image smSt8000;
        private static System.Drawing.Image smTwin8000;
        private static System.Drawing.Image smTwinSt8000;
        private static System.Drawing.Image smTwinW8000;
        private static System.Drawing.Image sps8000;
        private static System.Drawing.Image stt8000;
        private static System.Drawing.Image sttCi8000;
        private static System.Drawing.Image sttTwin8000;
        private static System.Drawing.Image sttTwinCi8000;
        private static System.Drawing.Image sttTwinMs8000;
        private static System.Drawing.Image tct8000;
        private static System.Drawing.Image tctCi8000;
        private static System.Drawing.Image tdm8000;
        private static System.Drawing.Image ttt8000;
        private static System.Drawing.Image tttCi8000;
        private static System.Drawing.Image tttTwin8000;
        /// <summary>
        /// A new label needs its own field here, because each getter keeps its image only in the
        /// field it checks and assigns.
        /// </summary>
        private static System.Drawing.Image tttTwinCi8000;

        /// <summary>
        /// Declared as Image although the getter stores a Bitmap. Bitmap derives from Image, so a
        /// caller that needs Bitmap members such as GetPixel must cast the result.
        /// </summary>
        public static Image LightBlueBall
        {
            // Reading the property is the only way the image gets loaded; there is no separate
            // initialisation call that has to come first.
            get
            {
                // A null field means either that the image has not been loaded yet or that an
                // earlier load threw. Both cases take the loading branch.
                if (lightBlueBall == null)
                {
                    // A manifest name is the default namespace plus folder and file name joined by
                    // dots, and the match is case-sensitive. Renaming the file or folder changes
                    // it; GetManifestResourceStream then returns null and the Bitmap constructor
                    // throws. A throw leaves the field null, so the next access tries again. The
                    // stream is not closed because a Bitmap needs its stream open for the bitmap's
                    // whole lifetime.
                    lightBlueBall = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("CabeceraUserControls.Recursos.ball.lightblue.png"));
                }

                // Every call after the first hands back the very same object. Comparing a
                // control's Image to this property with == therefore tells whether that control
                // currently shows this image.
                return lightBlueBall;
            }
        }

        /// <summary>
        /// Same load-and-cache pattern as LightBlueBall, and the same holds for every property
        /// below. Only the backing field and the resource string differ.
        /// </summary>
        public static Image LightGreenBall
        {
            get
            {
                if (lightGreenBall == null)
                {
                    // GetExecutingAssembly returns the assembly holding this code, which is this
                    // library and not the application calling it. The PNG must therefore be
                    // embedded in this project for the lookup to find it.
                    lightGreenBall = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("CabeceraUserControls.Recursos.ball.lightgreen.png"));
                }

                return lightGreenBall;
            }
        }

        public static Image BlackBall
        {
            get
            {
                if (blackBall == null)
                {
                    blackBall = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("CabeceraUserControls.Recursos.ball.black.png"));
                }

                return blackBall;
            }
        }

        /// <summary>
        /// The resource string spells grey with an e and must match the embedded file letter for
        /// letter, since the lookup is case- and spelling-sensitive.
        /// </summary>
        public static Image GreyBall
        {
            get
            {
                if (greyBall == null)
                {
                    greyBall = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("CabeceraUserControls.Recursos.ball.grey.png"));
                }

                return greyBall;
            }
        }

        /// <summary>
        /// GreenBall and LightGreenBall read different files, ball.green.png and
        /// ball.lightgreen.png, and cache them in separate fields, so loading one never loads the
        /// other.
        /// </summary>
        public static Image GreenBall
        {
            get
            {
                if (greenBall == null)
                {
                    greenBall = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("CabeceraUserControls.Recursos.ball.green.png"));
                }

                return greenBall;
            }
        }

        /// <summary>
        /// AmberBall and AmberSmallBall read separate files, ball.amber.png and
        /// ball.small.amber.png, and keep them in separate fields. Reading one property leaves the
        /// other unloaded.
        /// </summary>
        public static Image AmberBall
        {
            get
            {
                if (amberBall == null)
                {
                    amberBall = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("CabeceraUserControls.Recursos.ball.amber.png"));
                }

                return amberBall;
            }
        }

        public static Image RedBall
        {
            get
            {
                if (redBall == null)
                {

                    // The red ball, red cross and red small ball come from three different files.
                    // Replacing one of those pictures does not change the other two.
                    redBall = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("CabeceraUserControls.Recursos.ball.red.png"));
                }

                return redBall;
            }
        }

        public static Image Server
        {
            get
            {
                if (server == null)
                {
                    // The name has no segment between Recursos and the file name, so server.png
                    // sits in the Recursos folder itself rather than in a subfolder.
                    server = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("CabeceraUserControls.Recursos.server.png"));
                }

                return server;
            }
        }

        public static Image Frame
        {
            get
            {
                if (frame == null)
                {
                    frame = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("CabeceraUserControls.Recursos.frame.png"));
                }

                return frame;
            }
        }

        public static Image RedCross
        {
            get
            {
                if (redCross == null)
                {
                    // Shape comes before colour in this name, cross.red, matching the ball.red
                    // order used for the ball images.
                    redCross = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("CabeceraUserControls.Recursos.cross.red.png"));
                }

                return redCross;
            }
        }

        public static Image BlackSmallBall
        {
            get
            {
                if (blackSmallBall == null)
                {
                    // The manifest name does not show whether small is a folder or part of the
                    // file name. Both layouts produce this same dotted string, so either one
                    // satisfies the lookup.
                    blackSmallBall = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("CabeceraUserControls.Recursos.ball.small.black.png"));
                }

                return blackSmallBall;
            }
        }

        public static Image GreenSmallBall
        {
            get
            {
                if (greenSmallBall == null)
                {
                    greenSmallBall = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("CabeceraUserControls.Recursos.ball.small.green.png"));
                }

                return greenSmallBall;
            }
        }

        public static Image AmberSmallBall
        {
            get
            {
                if (amberSmallBall == null)
                {
                    amberSmallBall = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("CabeceraUserControls.Recursos.ball.small.amber.png"));
                }

                return amberSmallBall;
            }
        }

        public static Image RedSmallBall
        {
            get
            {
                if (redSmallBall == null)
                {
                    redSmallBall = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("CabeceraUserControls.Recursos.ball.small.red.png"));
                }

                return redSmallBall;
            }
        }

        public static Image Lock
        {
            get
            {
                if (lockImage == null)
                {
                    // The property is named Lock but the embedded file is candado.png. Keep this
                    // string tied to the file name, not the property name, when renaming either.
                    lockImage = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("CabeceraUserControls.Recursos.candado.png"));
                }

                return lockImage;
            }
        }

        public static Image Empty
        {
            get
            {
                if (empty == null)
                {
                    // Empty reads vacio.png. As with Lock, the resource string does not follow the
                    // property name, so searching for the property name will not find the file.
                    empty = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("CabeceraUserControls.Recursos.vacio.png"));
                }

                return empty;
            }
        }

        public static Image UnknownModule
        {
            get
            {
                if (unknownModule == null)
                {
                    // Reads Labels.new.png; no embedded file is named after this property.
                    unknownModule = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("CabeceraUserControls.Recursos.Labels.new.png"));
                }

                return unknownModule;
            }
        }

        /// <summary>
        /// 8000ACM-TH image.
        /// </summary>
        public static Image Acm8000
        {
            // Label images live one level deeper, under Recursos.Labels. The capital L in Labels
            // is part of the case-sensitive name.
            get
            {
                if (acm8000 == null)
                {
                    acm8000 = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("CabeceraUserControls.Recursos.Labels.acm.png"));
                }

                return acm8000;
            }
        }

        /// <summary>
        /// 8000CIF.
        /// </summary>
        public static Image Cif8000
        {
            get
            {
                if (cif8000 == null)
                {
                    // The BMP labels are cif, cift, sdtnit, sdm, sha and tdm. Bitmap decodes BMP
                    // and PNG alike, so only the name here has to match the embedded file.
                    cif8000 = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("CabeceraUserControls.Recursos.Labels.cif.bmp"));
                }

                return cif8000;
            }
        }

        /// <summary>
        /// 8000CIFT.
        /// </summary>
        public static Image CifTwin8000
        {
            // The twin variant of Cif8000 reads cift.bmp and, like its base label, is a BMP rather
            // than a PNG.
            get
            {
                if (cifTwin8000 == null)
                {
                    cifTwin8000 = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("CabeceraUserControls.Recursos.Labels.cift.bmp"));
                }

                return cifTwin8000;
            }
        }

        /// <summary>
        /// 8000DMT-T2
        /// </summary>
        public static Image Dmt8000
        {
            get
            {
                if (dmt8000 == null)
                {
                    dmt8000 = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("CabeceraUserControls.Recursos.Labels.dmt.png"));
                }

                return dmt8000;
            }
        }

        /// <summary>
        /// 8000ECU.
        /// </summary>
        public static Image Ecu8000
        {
            get
            {
                if (ecu8000 == null)
                {
                    ecu8000 = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("CabeceraUserControls.Recursos.Labels.ecu.png"));
                }

                return ecu8000;
            }
        }

        /// <summary>
        /// 8000FRANSAT.
        /// </summary>
        public static Image Fransat8000
        {
            get
            {
                if (fransat8000 == null)
                {
                    fransat8000 = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("CabeceraUserControls.Recursos.Labels.fransat.png"));
                }

                return fransat8000;
            }
        }

        /// <summary>
        /// 8000FRANSATD.
        /// </summary>
        public static Image FransatD8000
        {
            get
            {
                if (fransatD8000 == null)
                {
                    // The hyphen in fransat-d.png is part of the resource name and must be kept.
                    // FransatD8000 drops it only in the C# identifier, where a hyphen is not
                    // allowed.
                    fransatD8000 = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("CabeceraUserControls.Recursos.Labels.fransat-d.png"));
                }

                return fransatD8000;
            }
        }

        /// <summary>
        /// 8000LPU-ETH.
        /// </summary>
        public static Image LpuEth8000
        {
            get
            {
                if (lpuEth8000 == null)
                {
                    // lpu-eth likewise keeps its hyphen in the resource string, while the member
                    // name joins the parts as LpuEth.
                    lpuEth8000 = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("CabeceraUserControls.Recursos.Labels.lpu-eth.png"));
                }

                return lpuEth8000;
            }
        }

        /// <summary>
        /// 8000MCU.
        /// </summary>
        public static Image Mcu8000
        {
            get
            {
                if (mcu8000 == null)
                {
                    mcu8000 = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("CabeceraUserControls.Recursos.Labels.mcu.png"));
                }

                return mcu8000;
            }
        }

        /// <summary>
        /// 8000MCU-ETH.
        /// </summary>
        public static Image McuEth8000
        {
            get
            {
                if (mcuEth8000 == null)
                {
                    // mcu-eth and mcu are separate files. If this resource is missing, the getter
                    // throws rather than falling back to the Mcu8000 image.
                    mcuEth8000 = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("CabeceraUserControls.Recursos.Labels.mcu-eth.png"));
                }

                return mcuEth8000;
            }
        }

        public static Image SacEqOl8000
        {
            get
            {
                if (sacEqOl8000 == null)
                {
                    // SacEqOl8000 reads Labels.sac.png and ShaEqOl8000 reads Labels.sha.bmp.
                    // "EqOl" appears only in the member names.
                    sacEqOl8000 = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("CabeceraUserControls.Recursos.Labels.sac.png"));
                }

                return sacEqOl8000;
            }
        }

        /// <summary>
        /// 8000SCT.
        /// </summary>
        public static Image Sct8000
        {
            // Sct8000 is the base SCT label. Its ci, nit, twin and twin-ci labels below each read
            // their own file and load independently of it.
            get
            {
                if (sct8000 == null)
                {
                    sct8000 = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("CabeceraUserControls.Recursos.Labels.sct.png"));
                }

                return sct8000;
            }
        }

        /// <summary>
        /// 8000SCT-CI.
        /// </summary>
        public static Image SctCi8000
        {
            get
            {
                if (sctCi8000 == null)
                {
                    sctCi8000 = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("CabeceraUserControls.Recursos.Labels.sct-ci.png"));
                }

                return sctCi8000;
            }
        }

        /// <summary>
        /// 8000SCT-NIT.
        /// </summary>
        public static Image SctNit8000
        {
            get
            {
                if (sctNit8000 == null)
                {
                    // The embedded file is sdtnit.bmp, not sct-nit. This string must match it
                    // exactly, case included.
                    sctNit8000 = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("CabeceraUserControls.Recursos.Labels.sdtnit.bmp"));
                }

                return sctNit8000;
            }
        }

        /// <summary>
        /// 8000SCT-TWIN.
        /// </summary>
        public static Image SctTwin8000
        {
            get
            {
                if (sctTwin8000 == null)
                {
                    sctTwin8000 = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("CabeceraUserControls.Recursos.Labels.sct-twin.png"));
                }

                return sctTwin8000;
            }
        }

        /// <summary>
        /// 8000SCT-TWIN-CI.
        /// </summary>
        public static Image SctTwinCi8000
        {
            // The resource name has three hyphen-separated parts, sct-twin-ci, and they must
            // appear in the same order as in the embedded file name.
            get
            {
                if (sctTwinCi8000 == null)
                {
                    sctTwinCi8000 = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("CabeceraUserControls.Recursos.Labels.sct-twin-ci.png"));
                }

                return sctTwinCi8000;
            }
        }

        /// <summary>
        /// 8000SDM-T.
        /// </summary>
        public static Image Sdm8000
        {
            get
            {
                if (sdm8000 == null)
                {
                    // sdm is one of the BMP labels, so the extension here is .bmp. Converting the
                    // file to PNG means changing this string as well, or the stream lookup fails.
                    sdm8000 = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("CabeceraUserControls.Recursos.Labels.sdm.bmp"));
                }

                return sdm8000;
            }
        }

        /// <summary>
        /// 8000SHA.
        /// </summary>
        public static Image ShaEqOl8000
        {
            get
            {
                if (shaEqOl8000 == null)
                {
                    shaEqOl8000 = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("CabeceraUserControls.Recursos.Labels.sha.bmp"));
                }

                return shaEqOl8000;
            }
        }

        /// <summary>
        /// 8000SM.
        /// </summary>
        public static Image Sm8000
        {
            // Sm8000 is the base SM label. The st, twin, twin-st and twin-w variants below are
            // loaded independently of it.
            get
            {
                if (sm8000 == null)
                {
                    sm8000 = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("CabeceraUserControls.Recursos.Labels.sm.png"));
                }

                return sm8000;
            }
        }

        /// <summary>
        /// 8000SM-ST.
        /// </summary>
        public static Image SmSt8000
        {
            get
            {
                if (smSt8000 == null)
                {
                    smSt8000 = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("CabeceraUserControls.Recursos.Labels.sm-st.png"));
                }

                return smSt8000;
            }
        }

        /// <summary>
        /// 8000SM-TWIN.
        /// </summary>
        public static Image SmTwin8000
        {
            get
            {
                if (smTwin8000 == null)
                {
                    smTwin8000 = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("CabeceraUserControls.Recursos.Labels.sm-twin.png"));
                }

                return smTwin8000;
            }
        }

        /// <summary>
        /// 8000SM-TWIN-ST.
        /// </summary>
        public static Image SmTwinSt8000
        {
            get
            {
                if (smTwinSt8000 == null)
                {
                    smTwinSt8000 = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("CabeceraUserControls.Recursos.Labels.sm-twin-st.png"));
                }

                return smTwinSt8000;
            }
        }

        /// <summary>
        /// 8000SM-TWIN-W.
        /// </summary>
        public static Image SmTwinW8000
        {
            get
            {
                if (smTwinW8000 == null)
                {
                    smTwinW8000 = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("CabeceraUserControls.Recursos.Labels.sm-twin-w.png"));
                }

                return smTwinW8000;
            }
        }

        /// <summary>
        /// 8000SPS.
        /// </summary>
        public static Image Sps8000
        {
            get
            {
                if (sps8000 == null)
                {
                    sps8000 = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("CabeceraUserControls.Recursos.Labels.sps.png"));
                }

                return sps8000;
            }
        }

        /// <summary>
        /// 8000STT.
        /// </summary>
        public static Image Stt8000
        {
            // The STT family has the most labels here: ci, twin, twin-ci and twin-ms besides this
            // base one, each from its own file.
            get
            {
                if (stt8000 == null)
                {
                    stt8000 = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("CabeceraUserControls.Recursos.Labels.stt.png"));
                }

                return stt8000;
            }
        }

        /// <summary>
        /// 8000STT-CI.
        /// </summary>
        public static Image SttCi8000
        {
            get
            {
                if (sttCi8000 == null)
                {
                    sttCi8000 = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("CabeceraUserControls.Recursos.Labels.stt-ci.png"));
                }

                return sttCi8000;
            }
        }

        /// <summary>
        /// 8000STT-TWIN.
        /// </summary>
        public static Image SttTwin8000
        {
            get
            {
                if (sttTwin8000 == null)
                {
                    sttTwin8000 = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("CabeceraUserControls.Recursos.Labels.stt-twin.png"));
                }

                return sttTwin8000;
            }
        }

        /// <summary>
        /// 8000STT-TWIN-CI.
        /// </summary>
        public static Image SttTwinCi8000
        {
            get
            {
                if (sttTwinCi8000 == null)
                {
                    sttTwinCi8000 = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("CabeceraUserControls.Recursos.Labels.stt-twin-ci.png"));
                }

                return sttTwinCi8000;
            }
        }

        /// <summary>
        /// 8000STT-TWIN-MS.
        /// </summary>
        public static Image SttTwinMs8000
        {
            get
            {
                if (sttTwinMs8000 == null)
                {
                    sttTwinMs8000 = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("CabeceraUserControls.Recursos.Labels.stt-twin-ms.png"));
                }

                return sttTwinMs8000;
            }
        }

        /// <summary>
        /// 8000TCT.
        /// </summary>
        public static Image Tct8000
        {
            // tct and tct-ci are the only two TCT labels read here; there is no twin variant among
            // them.
            get
            {
                if (tct8000 == null)
                {
                    tct8000 = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("CabeceraUserControls.Recursos.Labels.tct.png"));
                }

                return tct8000;
            }
        }

        /// <summary>
        /// 8000TCT-CI.
        /// </summary>
        public static Image TctCi8000
        {
            get
            {
                if (tctCi8000 == null)
                {
                    tctCi8000 = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("CabeceraUserControls.Recursos.Labels.tct-ci.png"));
                }

                return tctCi8000;
            }
        }

        /// <summary>
        /// 8000TDM-T.
        /// </summary>
        public static Image Tdm8000
        {
            get
            {
                if (tdm8000 == null)
                {
                    // Tdm8000 and Dmt8000 read different files, tdm.bmp and dmt.png. The similar
                    // letters are easy to swap when editing these strings.
                    tdm8000 = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("CabeceraUserControls.Recursos.Labels.tdm.bmp"));
                }

                return tdm8000;
            }
        }

        /// <summary>
        /// 8000TTT.
        /// </summary>
        public static Image Ttt8000
        {
            // The TTT family has base, ci, twin and twin-ci labels, read from four separate files.
            get
            {
                if (ttt8000 == null)
                {
                    ttt8000 = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("CabeceraUserControls.Recursos.Labels.ttt.png"));
                }

                return ttt8000;
            }
        }

        /// <summary>
        /// 8000TTT-CI.
        /// </summary>
        public static Image TttCi8000
        {
            get
            {
                if (tttCi8000 == null)
                {
                    tttCi8000 = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("CabeceraUserControls.Recursos.Labels.ttt-ci.png"));
                }

                return tttCi8000;
            }
        }

        /// <summary>
        /// 8000TTT-TWIN.
        /// </summary>
        public static Image TttTwin8000
        {
            get
            {
                if (tttTwin8000 == null)
                {
                    tttTwin8000 = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("CabeceraUserControls.Recursos.Labels.ttt-twin.png"));
                }

                return tttTwin8000;
            }
        }

        /// <summary>
        /// 8000TTT-TWIN-CI.
        /// </summary>
        public static Image TttTwinCi8000
        {
            get
            {
                if (tttTwinCi8000 == null)
                {
                    // To add a label, embed the file under Recursos/Labels with Build Action set
                    // to Embedded Resource, add a field and a getter in this pattern, and copy the
                    // manifest name exactly. A typo only shows up as an exception on the first
                    // read.
                    tttTwinCi8000 = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("CabeceraUserControls.Recursos.Labels.ttt-twin-ci.png"));
                }

                // To draw on or resize the picture, make a new Bitmap from this one. Changes to
                // the returned object appear wherever else it is displayed.
                return tttTwinCi8000;
            }
        }
    }
}
