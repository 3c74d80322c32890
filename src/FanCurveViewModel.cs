namespace Ixtelin.Synapse3.FanCurveVM
{
    /// <summary>
    /// Curve editor of one fan, as FanModel.FanCurveViewModel holds it; nothing reads a member of it.
    /// </summary>
    public class FanCurveViewModel
    {
    }
}
