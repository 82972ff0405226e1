/*
 * Loads every street-diagram figure once and hands the same SVGImageWrapper objects out to drawing
 * code. Through Instance the manager is built on first access and reused afterwards. Its
 * constructor reads each image from an embedded resource with a per-image scale: cars, buses and
 * cyclists in front, rear, top-up and top-down views, plus seven pedestrian figures. Callers
 * either read the public fields directly or pick a pedestrian by position through
 * GetPedestrianSVG.
 */
namespace NorroDor.StreetDiagram.Images
{
    public class SVGImageManager
    {
        private static SVGImageManager instance;
        /// <summary>
        /// Creates the shared manager on first read and returns the same object on later reads. The
        /// constructor is public, so code that calls new gets a separate manager that loads every
        /// resource again.
        /// </summary>
        public static SVGImageManager Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new SVGImageManager();
                }

                return instance;
            }
        }

        public SVGImageManager()
        {
            // Every wrapper reads its resource immediately, so a missing resource surfaces here
            // rather than at draw time. The car images use 0.0115, and all other images use 0.011.
            carFront = new SVGImageWrapper("car-front.svg", 0.0115);
            carRear = new SVGImageWrapper("car-rear.svg", 0.0115);
            carTopUp = new SVGImageWrapper("car-top-up.svg", 0.011);
            carTopDown = new SVGImageWrapper("car-top-down.svg", 0.011);
            busFront = new SVGImageWrapper("bus-front.svg", 0.011);
            busRear = new SVGImageWrapper("bus-rear.svg", 0.011);
            busTopUp = new SVGImageWrapper("bus-top-up.svg", 0.011);
            busTopDown = new SVGImageWrapper("bus-top-down.svg", 0.011);

            cycleFront = new SVGImageWrapper("cyclist-front.svg", 0.011);
            cycleRear = new SVGImageWrapper("cyclist-rear.svg", 0.011);
            cycleTopUp = new SVGImageWrapper("cyclist-top-up.svg", 0.011);
            cycleTopDown = new SVGImageWrapper("cyclist-top-down.svg", 0.011);

            pedestrian1 = new SVGImageWrapper("pedestrians-1-man-front.svg", 0.011);
            pedestrian2 = new SVGImageWrapper("pedestrians-2-man-rear.svg", 0.011);
            pedestrian3 = new SVGImageWrapper("pedestrians-3-woman-dog-front.svg", 0.011);
            pedestrian4 = new SVGImageWrapper("pedestrians-4-man-front.svg", 0.011);
            pedestrian5 = new SVGImageWrapper("pedestrians-5-woman-rear.svg", 0.011);
            pedestrian6 = new SVGImageWrapper("pedestrians-6-man-woman-front.svg", 0.011);
            pedestrian7 = new SVGImageWrapper("pedestrians-7-family-shopping-front.svg", 0.011);
        }

        public SVGImageWrapper busFront;
        public SVGImageWrapper busRear;
        public SVGImageWrapper busTopUp;
        public SVGImageWrapper busTopDown;

        public SVGImageWrapper carFront;
        public SVGImageWrapper carRear;
        public SVGImageWrapper carTopUp;
        public SVGImageWrapper carTopDown;

        public SVGImageWrapper cycleFront;
        public SVGImageWrapper cycleRear;
        public SVGImageWrapper cycleTopUp;
        public SVGImageWrapper cycleTopDown;

        public SVGImageWrapper pedestrian1;
        public SVGImageWrapper pedestrian2;
        public SVGImageWrapper pedestrian3;
        public SVGImageWrapper pedestrian4;
        public SVGImageWrapper pedestrian5;
        public SVGImageWrapper pedestrian6;
        public SVGImageWrapper pedestrian7;


        /// <summary>
        /// Maps 0 to 6 onto the pedestrian figures in a fixed, non-sequential order. For example, 1
        /// gives pedestrian5 and 4 gives pedestrian2. Any other index, including negatives, returns
        /// null, so callers must check the result.
        /// </summary>
        public SVGImageWrapper GetPedestrianSVG(int index)
        {
            if (index == 0) return pedestrian1;
            if (index == 1) return pedestrian5;
            if (index == 2) return pedestrian3;
            if (index == 3) return pedestrian7;
            if (index == 4) return pedestrian2;
            if (index == 5) return pedestrian6;
            if (index == 6) return pedestrian4;
            return null;
        }

    }
}
