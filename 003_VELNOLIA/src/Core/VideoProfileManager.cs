using System.Xml.Serialization;

namespace VELNOLIA.Core
{
  public class VideoProfileManager : VELNOLIALogger
  {
     public VideoProfileManager() : base(etVELNOLIALogCat.VIDEO_CORE) {} 

     /// <summary>Automatically determine the best codec to use for the call-rate/resolution.
     /// This option is not yet available.</summary> 
     public static readonly string sAutoCodec = "Auto";

     /// <summary>H.261-1993 Standard QCIF Encoding format and frame rate. Required by H.323 v1 clients except MCUs.</summary> 
     public static readonly string H261QCIF = "H.261 QCIF"; 
     /// <summary>H.261-1993 Standard CIF Encoding format and frame rate. Required by all H.323 v1 MCUs.</summary> 
     public static readonly string H261CIF = "H.261 CIF";
     /// <summary>H.263-1996 Standard QCIF Encoding format and frame rate.</summary> 
     public static readonly string H263_QCIF_AnnexF = "H.263 QCIF Annex F"; 
     /// <summary>H.263-1996 Standard CIF Encoding format and frame rate.</summary> 
     public static readonly string H263_CIF_NoAnnexes = "H.263 CIF"; 
     /// <summary>H.263-1996 Standard CIF Encoding format and frame rate with Annex F Advanced Prediction.</summary> 
     public static readonly string H263_CIF_AnnexF = "H.263 CIF Annex F";
     /// <summary>H.263-1996 Standard CIF Encoding format and frame rate with Annex F Advanced Prediction and Annex T Enhanced Reference Picture functions.</summary> 
     public static readonly string H263_CIF_AnnexFT = "H.263 CIF Annex F,T";
     /// <summary>H.263-1996 Standard CIF Encoding format and frame rate with Annex F Advanced Prediction, Annex I Advanced Intraframe Encoding, and Annex T Enhanced Reference Picture functions.</summary> 
     public static readonly string H263_CIF_AnnexFIT = "H.263 CIF Annex F,I,T";
     /// <summary>H.263-1998 Standard QCIF Encoding format and frame rate.</summary> 
     public static readonly string H263_1998_QCIF = "H.263-1998 QCIF";
     /// <summary>H.263-1998 Standard QCIF Encoding format and frame rate with Annex F Advanced Prediction.</summary> 
     public static readonly string H263_1998_QCIF_AnnexF = "H.263-1998 QCIF Annex F";
     /// <summary>H.263-1998 Standard CIF Encoding format and frame rate.</summary> 
     public static readonly string H263_1998_CIF_NoAnnexes = "H.263-1998 CIF";
     /// <summary>H.263-1998 Standard CIF Encoding format and frame rate with Annex T Enhanced Reference Picture functions.</summary> 
     public static readonly string H263_1998_CIF_AnnexT = "H.263-1998 CIF Annex T";
     /// <summary>H.263-1998 Standard CIF Encoding format and frame rate with Annex F Advanced Prediction and Annex T Enhanced Reference Picture functions.</summary> 
     public static readonly string H263_1998_CIF_AnnexFT = "H.263-1998 CIF Annex F,T";
     /// <summary>H.263-1998 Standard CIF Encoding format and frame rate with Annex F Advanced Prediction, Annex I Advanced Intraframe Encoding, and Annex T Enhanced Reference Picture functions.</summary> 
     public static readonly string H263_1998_CIF_AnnexFIT = "H.263-1998 CIF Annex F,I,T";
     /// <summary>H.263-1998 Standard VGA Encoding format and frame rate.</summary>
     public static readonly string H263_1998_VGA_NoAnnexes = "H.263-1998 VGA";
     /// <summary>H.263-1998 Standard VGA Encoding format and frame rate with Annex T Enhanced Reference Picture functions.</summary> 
     public static readonly string H263_1998_VGA_AnnexT = "H.263-1998 VGA Annex T";
     /// <summary>H.263-1998 Standard VGA Encoding format and frame rate with Annex F Advanced Prediction and Annex T Enhanced Reference Picture functions.</summary> 
     public static readonly string H263_1998_VGA_AnnexFT = "H.263-1998 VGA Annex F,T";
     /// <summary>H.263-1998 Standard VGA Encoding format and frame rate with Annex F Advanced Prediction, Annex I Advanced Intraframe Encoding, and Annex T Enhanced Reference Picture functions.</summary> 
     public static readonly string H263_1998_VGA_AnnexFIT = "H.263-1998 VGA Annex F,I,T";
     /// <summary>H.264 Level 1.0 QCIF Encoding format and frame rate.</summary>
     public static readonly string H264_10 = "H.264 Level 1.0";
     /// <summary>H.264 Level 1.1 QCIF Encoding format and frame rate.</summary>
     public static readonly string H264_11 = "H.264 Level 1.1";
     /// <summary>H.264 Level 1.2 QCIF Encoding format and frame rate.</summary> 
     public static readonly string H264_12 = "H.264 Level 1.2"; 
     /// <summary>H.264 Level 1.2A QCIF Encoding format and frame rate.</summary> 
     public static readonly string H264_12A = "H.264 Level 1.2A"; 
     /// <summary>H.264 Level 1.3 CIF Encoding format and frame rate.</summary> 
     public static readonly string H26413 = "H.264 Level 1.3";
     /// <summary>H.264 Level 1.3 VGA Encoding format and frame rate.</summary> 
     public static readonly string H264_13VGA = "H.264 Level 1.3 VGA"; 
     /// <summary>H.264 Level 1.3 SD Encoding format and frame rate.</summary>
     public static readonly string H264_13SD = "H.264 Level 1.3 SD"; 
     /// <summary>H.264 Level 1.3 HD Encoding format and frame rate.</summary> 
     public static readonly string H264_13HD = "H.264 Level 1.3 HD";
  }
}
