/*
 * Member names are used as the exact command text, so renaming a member changes what the
 * instrument receives, while reordering members changes only their numeric values. Example:
 * DcaSourceE.FUNCtion2.ToString() gives "FUNCtion2". Enum.Parse without ignoreCase accepts only
 * this exact spelling back. DcaSourceE covers channels, functions and responses, and DcaResponseE
 * only the responses. DcaStoreFileTypeE adds CGRade and SETup to channels and functions, and
 * DcaLoadFileTypeE pairs them with waveform memories.
 */
namespace TelbeRen.DormeDor.Instruments
{
    // The DCA-J's SCPI tokens that VFAgDca sends with ToString() (and parses back with Enum.Parse).

    public enum DcaFunctionTypeE
    {
        BESSel,
        BTBSel,
        DIFFerentiate,
        FFT,
        INVerse,
        INTegrate,
        ADD,
        DIVide,
        MULTiply,
        SUBTract
    }

    public enum DcaSourceE
    {
        CHANnel1,
        CHANnel2,
        CHANnel3,
        CHANnel4,
        FUNCtion1,
        FUNCtion2,
        FUNCtion3,
        FUNCtion4,
        RESPonse1,
        RESPonse2,
        RESPonse3,
        RESPonse4
    }

    public enum DcaResponseE
    {
        RESPonse1,
        RESPonse2,
        RESPonse3,
        RESPonse4
    }

    public enum DcaModeE
    {
        EYE,
        OSCilloscope,
        TDR,
        JITTer
    }

    public enum DcaUnitE
    {
        VOLT,
        WATT,
        AMPere,
        UNKNown
    }

    public enum DcaModuleE
    {
        LMODule,
        RMODule
    }

    public enum DcaLoadFileTypeE
    {
        WMEMory1,
        WMEMory2,
        WMEMory3,
        WMEMory4,
        CGRade,
        SETup
    }

    public enum DcaStoreFileTypeE
    {
        CHANnel1,
        CHANnel2,
        CHANnel3,
        CHANnel4,
        FUNCtion1,
        FUNCtion2,
        FUNCtion3,
        FUNCtion4,
        CGRade,
        SETup
    }

    public enum DcaTdrDutTypeE
    {
        SINGle,
        DIFFerential,
        COMMon
    }

    public enum DcaTdrRepTypeE
    {
        TDR,
        TDT,
        NTDR,
        NTDT
    }

    public enum DcaTdrStimulusModeE
    {
        TDRTDT,
        DIFFerential,
        COMMon,
        SINGle
    }
}
