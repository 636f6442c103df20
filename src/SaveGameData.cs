/*
 * Holds the player's saved progress as a single Level value. A new save starts at the first Level
 * member.
 */
using System.Xml.Serialization;
using System.IO.IsolatedStorage;
namespace SOLRETIA
{
    public class SaveGameData
    {
        public enum Level
        {
            GaddafiLibya,
            UnitedNations,
            WilsonLibya
        };
        public Level level;
        public SaveGameData()
        {
            level = Level.GaddafiLibya;
        }
   
    }
}
