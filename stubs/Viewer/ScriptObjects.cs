// Stand-in for the SCADA viewer's script API: the graphic object kinds a screen script binds, with no drawing.
namespace Graphics.Objects.ScriptObjects
{
    public interface IGTrend { }
    public interface IRectangle { }
    public interface ILabel { }
    public interface IBitmap { }

    public class GTrend : IGTrend { }
    public class GRectangle : IRectangle { }
    public class GLabel : ILabel { }
    public class GBitmap : IBitmap { }
}
