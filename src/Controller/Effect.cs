/*
 * Names eight effects, Dampen through BendDown, as values 0 to 7.
 */
namespace lorvaren.vmc.Controller {
    public enum Effect {
        Dampen,
        Sustain,
        Softer,
        Louder,
        OctaveUp,
        OctaveDown,
        BendUp,
        BendDown
    }
}
