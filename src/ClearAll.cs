/*
 * Two cue types, each spanning from its fire time to 1000 later and passing 1 to the base, with a
 * flag that starts false.
 */
namespace SOLRETIA
{
    public class ClearAll : Cue
    {
        public bool cleared = false;

        public ClearAll(ulong fire_at)
            : base(fire_at, fire_at + 1000, CueType.ClearAll, 1)
        {

        }
    }

    public class StopMusic : Cue
    {
        public bool stopped_music = false;

        public StopMusic(ulong fire_at)
            : base(fire_at, fire_at + 1000, CueType.StopMusic, 1)
        {

        }
    }
}
