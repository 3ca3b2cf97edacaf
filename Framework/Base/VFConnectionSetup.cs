using System.Collections.Generic;
using TelbeRen.DormeDor.Base.Drawing;

namespace TelbeRen.DormeDor.Base
{
    /// <summary>
    /// How the user has to connect the setup for a test: a name, the instructions (rich text), an image and a
    /// drawing of the connections, shown through UserInteraction.ShowConnection.
    /// </summary>
    public class VFConnectionSetup
    {
        public VFConnectionSetup(string name, string description, string imagePath)
        {
            Name = name;
            Description = description;
            ImagePath = imagePath;
        }

        public string Name { get; }

        public string Description { get; set; }

        public string ImagePath { get; }

        public List<VFDrawingObject> Objects { get; private set; } = new List<VFDrawingObject>();

        public void SetObjects(List<VFDrawingObject> objects)
        {
            Objects = objects;
        }
    }
}
