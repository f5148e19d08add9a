/*
 * Declares a callback type that receives an int id and an IChord.
 */
using lorvaren.vmc.Controller;

namespace lorvaren.vmc.Editor {
    public delegate void returnChord(int id, IChord newChord);
}
