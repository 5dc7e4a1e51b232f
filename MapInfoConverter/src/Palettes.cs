namespace MapInfoConverter
{
    /// <summary>
    /// Коды объектов для полигонов, линий и точек
    /// </summary>
    public static class Palettes
    {
        /// <summary>
        /// Codes restart at 1 in each palette, so a Code identifies an entry only together with its
        /// palette. These arrays and their entries are public and writable, and every user shares
        /// them.
        /// </summary>
        public static PaletteInfo[] ContourPalette = new[]
        {
            new PaletteInfo { Code = 1, Name = "Лес" },
            new PaletteInfo { Code = 2, Name = "Водоём" },
            new PaletteInfo { Code = 3, Name = "Застройка" },
        };

        public static PaletteInfo[] LinePalette = new[]
        {
            new PaletteInfo { Code = 1, Name = "Дорога" },
            new PaletteInfo { Code = 2, Name = "Река" },
            new PaletteInfo { Code = 3, Name = "Граница" },
        };

        public static PaletteInfo[] PointPalette = new[]
        {
            new PaletteInfo { Code = 1, Name = "Населённый пункт" },
            new PaletteInfo { Code = 2, Name = "Отметка высоты" },
            new PaletteInfo { Code = 3, Name = "Мост" },
        };
    }
}
