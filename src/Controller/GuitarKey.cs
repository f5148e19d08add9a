/*
 * OpenStrum is 0, five colour keys 1–5, their T variants 6–10.
 */
namespace lorvaren.vmc.Controller {
    public enum GuitarKey {
        OpenStrum,
        Green,
        Red,
        Yellow,
        Blue,
        Orange,
        GreenT,
        RedT,
        YellowT,
        BlueT,
        OrangeT
    }
}
