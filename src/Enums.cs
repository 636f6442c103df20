/*
 * Declares two enumerations, CueType and Mouth. Mouth is numbered from 1, so blank is 1 and hoho2
 * is 15.
 */
using Microsoft.Xna.Framework;

namespace SOLRETIA
{
    public enum CueType
    {
        Sound, Transition, ViewPanel, End, Comic, Graphic, Text, Fade, CreditText, RoomContents, AnimationSheet,
        SoundAndText, FaceAnimation, Animation, CharWrapper, StartFadeOut, StartFadeIn, GroupCue, MovingGraphic,
        ClearAll, StopMusic, RemoveGraphic
    };

    public enum Mouth { blank=1, i, a, e, o, oo, v, u, consonant, th, uu, l, lu, hoho1, hoho2};
}
