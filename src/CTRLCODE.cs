/// <summary>
/// Integer codes 9000 through 9031, one per named operation: looping, labels and jumps to them,
/// halting, scale, rotation, hiding and showing, alpha, mirroring, position offsets, renderer
/// colour and blinking delays. MAXLABELS, 20, is a separate limit rather than a code. The values
/// alone tell the codes apart, so a new code needs a value that is not already used.
/// </summary>
public static class CTRLCODE
{
    public const int LOOP = 9000;
    public const int LABEL = 9001;
    public const int SKIP = 9002;
    public const int END = 9003;
    public const int HALT = 9004;
    public const int XSCALECURR = 9005;
    public const int YSCALECURR = 9006;
    public const int XSCALEDEST = 9007;
    public const int YSCALEDEST = 9008;
    public const int ROTATION = 9009;
    public const int ROTATIONDELTA = 9010;
    public const int HIDE = 9011;
    public const int SHOWUP = 9012;
    public const int ALPHA = 9013;
    public const int HMIRROR2 = 9014;
    public const int VMIRROR2 = 9015;
    public const int ADDPOSX = 9016;
    public const int ADDPOSY = 9017;
    public const int SIGNAL = 9018;
    public const int SCALE = 9019;
    public const int STARTDELAYTOBLINKING = 9020;
    public const int ENDDELAYTOBLINKING = 9021;
    public const int GOTOLABEL = 9022;
    public const int ADDALPHA = 9023;
    public const int POSXDELTA = 9024;
    public const int POSYDELTA = 9025;
    public const int ROTATE = 9026;
    public const int RENDERERCOLOR = 9027;
    public const int ADDPOSXDELTA = 9028;
    public const int ADDPOSYDELTA = 9029;
    public const int SCALEFACTOR = 9030;
    public const int ROTATIONAXIS = 9031;

    public const int MAXLABELS = 20;
}
