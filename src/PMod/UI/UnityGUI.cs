using UnityEngine;

namespace PMod.UI {
    public static class UnityGUI {
        /// <summary>
        /// A texture of one colour, with a one-pixel border of another where one is given.
        /// </summary>
        public static Texture2D CreateSolidTexture(Color fill, int width, int height, Color? border = null) {
            Texture2D texture = new Texture2D(width, height);
            for (int x = 0; x < width; ++x) {
                for (int y = 0; y < height; ++y) {
                    bool edge = x == 0 || y == 0 || x == width - 1 || y == height - 1;
                    texture.SetPixel(x, y, edge && border.HasValue ? border.Value : fill);
                }
            }
            texture.Apply();
            return texture;
        }
    }
}
