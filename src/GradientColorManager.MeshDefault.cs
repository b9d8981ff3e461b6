/*
 * Fills a gradient color template with a fixed 256-stop color ramp spread evenly across a
 * caller-supplied z range. The template's z range is set, its item list is emptied, and stops are
 * appended in order, each placed at z1 plus a multiple of one step. The step is a 255th of the
 * range, so the first stop lands on z1 and the 256th on z2. Across the ramp the three integer
 * components move through five segments, each blending linearly toward its next anchor stop. The
 * shared template is mutated in place and nothing is returned.
 */
namespace EltaVik.SigmaDrawerStyle;

public partial class GradientColorManager
{
    /// <summary>
    /// Rebuilds the template's stops from scratch: 256 color stops, each one step further along the
    /// z axis than the one before. Every stop's position comes from the same formula, grad * order
    /// + z1, with order counting up from 0. The ramp's shape is therefore fixed and independent of
    /// the range, and only the stop positions scale with z1 and z2. If z1 equals z2, grad is 0 and
    /// all 256 stops share the position z1. If z2 is below z1, grad is negative and the positions
    /// descend from z1 to z2.
    /// </summary>
    private static void CreateMeshDefault( GradientColorTemplate template, double z1, double z2 )
    {
        // The range is set from the same z1 and z2 that the stop positions below are computed
        // from. This keeps the stored range and the span of the stops in agreement.
        template.SetZRange( z1, z2 );

        // There are 256 stops, which means 255 intervals between them, so the span is divided by
        // 255 rather than 256. That divisor makes the last stop, at order 255, land on z2 up to
        // floating-point rounding. Example: z1 = 0, z2 = 255 gives grad = 1, and stop k sits at z
        // = k. With z1 = -10, z2 = 10, grad = 20 / 255 ≈ 0.0784.
        double grad = (z2 - z1) / 255d;
        // The stop counter uses post-increment, so each AddColor call reads the current value
        // before it is bumped. The first stop gets 0, the second 1, and so on. The position order
        // follows the order in which the calls appear, so reordering lines reorders positions, not
        // colors.
        int order = 0;
        // Emptying the list first makes each call a full replacement. Without it, the 256 new
        // stops would be appended after whatever items the template already held, leaving stale
        // stops mixed with the new ones.
        template.Items.Clear();
        // The first segment runs from here through index 37. The first two components stay equal
        // and rise from 0 to 32 by roughly one per stop, or zero on some steps. The third rises
        // from 128 to 196 by about two per stop. Order is 0 here, so this stop's position is
        // exactly z1.
        template.AddColor( 0, 0, 128, grad * order++ + z1 );
        template.AddColor( 0, 0, 129, grad * order++ + z1 );
        template.AddColor( 1, 1, 131, grad * order++ + z1 );
        template.AddColor( 2, 2, 133, grad * order++ + z1 );
        template.AddColor( 3, 3, 135, grad * order++ + z1 );
        template.AddColor( 4, 4, 137, grad * order++ + z1 );
        template.AddColor( 5, 5, 139, grad * order++ + z1 );
        template.AddColor( 6, 6, 140, grad * order++ + z1 );
        template.AddColor( 6, 6, 142, grad * order++ + z1 );
        template.AddColor( 7, 7, 144, grad * order++ + z1 );
        template.AddColor( 8, 8, 146, grad * order++ + z1 );
        template.AddColor( 9, 9, 148, grad * order++ + z1 );
        template.AddColor( 10, 10, 150, grad * order++ + z1 );
        template.AddColor( 11, 11, 151, grad * order++ + z1 );
        template.AddColor( 12, 12, 153, grad * order++ + z1 );
        template.AddColor( 12, 12, 155, grad * order++ + z1 );
        template.AddColor( 13, 13, 157, grad * order++ + z1 );
        template.AddColor( 14, 14, 159, grad * order++ + z1 );
        template.AddColor( 15, 15, 161, grad * order++ + z1 );
        template.AddColor( 16, 16, 162, grad * order++ + z1 );
        template.AddColor( 17, 17, 164, grad * order++ + z1 );
        template.AddColor( 18, 18, 166, grad * order++ + z1 );
        template.AddColor( 19, 19, 168, grad * order++ + z1 );
        template.AddColor( 19, 19, 170, grad * order++ + z1 );
        template.AddColor( 20, 20, 172, grad * order++ + z1 );
        template.AddColor( 21, 21, 173, grad * order++ + z1 );
        template.AddColor( 22, 22, 175, grad * order++ + z1 );
        template.AddColor( 23, 23, 177, grad * order++ + z1 );
        template.AddColor( 24, 24, 179, grad * order++ + z1 );
        template.AddColor( 25, 25, 181, grad * order++ + z1 );
        template.AddColor( 25, 25, 183, grad * order++ + z1 );
        template.AddColor( 26, 26, 184, grad * order++ + z1 );
        template.AddColor( 27, 27, 186, grad * order++ + z1 );
        template.AddColor( 28, 28, 188, grad * order++ + z1 );
        template.AddColor( 29, 29, 190, grad * order++ + z1 );
        template.AddColor( 30, 30, 192, grad * order++ + z1 );
        template.AddColor( 31, 31, 194, grad * order++ + z1 );
        template.AddColor( 32, 32, 196, grad * order++ + z1 );
        // The second segment runs from index 38 to index 92. The first component falls from 31
        // toward 4 by one every second stop. The second climbs from 36 to 255 by about four per
        // stop, and the third creeps from 197 to 255 by about one.
        template.AddColor( 31, 36, 197, grad * order++ + z1 );
        template.AddColor( 30, 40, 198, grad * order++ + z1 );
        template.AddColor( 30, 44, 199, grad * order++ + z1 );
        template.AddColor( 29, 48, 200, grad * order++ + z1 );
        template.AddColor( 29, 52, 201, grad * order++ + z1 );
        template.AddColor( 28, 56, 202, grad * order++ + z1 );
        template.AddColor( 28, 60, 203, grad * order++ + z1 );
        template.AddColor( 27, 64, 204, grad * order++ + z1 );
        template.AddColor( 27, 68, 205, grad * order++ + z1 );
        template.AddColor( 26, 72, 206, grad * order++ + z1 );
        template.AddColor( 26, 76, 207, grad * order++ + z1 );
        template.AddColor( 25, 80, 208, grad * order++ + z1 );
        template.AddColor( 25, 84, 209, grad * order++ + z1 );
        template.AddColor( 24, 88, 211, grad * order++ + z1 );
        template.AddColor( 24, 92, 212, grad * order++ + z1 );
        template.AddColor( 23, 96, 213, grad * order++ + z1 );
        template.AddColor( 23, 100, 214, grad * order++ + z1 );
        template.AddColor( 22, 104, 215, grad * order++ + z1 );
        template.AddColor( 22, 109, 216, grad * order++ + z1 );
        template.AddColor( 21, 113, 217, grad * order++ + z1 );
        template.AddColor( 21, 117, 218, grad * order++ + z1 );
        template.AddColor( 20, 121, 219, grad * order++ + z1 );
        template.AddColor( 20, 125, 220, grad * order++ + z1 );
        template.AddColor( 19, 129, 221, grad * order++ + z1 );
        template.AddColor( 19, 133, 222, grad * order++ + z1 );
        template.AddColor( 18, 137, 223, grad * order++ + z1 );
        template.AddColor( 18, 141, 224, grad * order++ + z1 );
        template.AddColor( 17, 145, 226, grad * order++ + z1 );
        template.AddColor( 17, 149, 227, grad * order++ + z1 );
        template.AddColor( 16, 153, 228, grad * order++ + z1 );
        template.AddColor( 16, 157, 229, grad * order++ + z1 );
        template.AddColor( 15, 161, 230, grad * order++ + z1 );
        template.AddColor( 15, 165, 231, grad * order++ + z1 );
        template.AddColor( 14, 169, 232, grad * order++ + z1 );
        template.AddColor( 14, 173, 233, grad * order++ + z1 );
        template.AddColor( 13, 177, 234, grad * order++ + z1 );
        template.AddColor( 13, 182, 235, grad * order++ + z1 );
        template.AddColor( 12, 186, 236, grad * order++ + z1 );
        template.AddColor( 12, 190, 237, grad * order++ + z1 );
        template.AddColor( 11, 194, 238, grad * order++ + z1 );
        template.AddColor( 11, 198, 239, grad * order++ + z1 );
        template.AddColor( 10, 202, 241, grad * order++ + z1 );
        template.AddColor( 10, 206, 242, grad * order++ + z1 );
        template.AddColor( 9, 210, 243, grad * order++ + z1 );
        template.AddColor( 9, 214, 244, grad * order++ + z1 );
        template.AddColor( 8, 218, 245, grad * order++ + z1 );
        template.AddColor( 8, 222, 246, grad * order++ + z1 );
        template.AddColor( 7, 226, 247, grad * order++ + z1 );
        template.AddColor( 7, 230, 248, grad * order++ + z1 );
        template.AddColor( 6, 234, 249, grad * order++ + z1 );
        template.AddColor( 6, 238, 250, grad * order++ + z1 );
        template.AddColor( 5, 242, 251, grad * order++ + z1 );
        template.AddColor( 5, 246, 252, grad * order++ + z1 );
        template.AddColor( 4, 250, 253, grad * order++ + z1 );
        // This is the anchor at index 92, where the second and third components both reach 255.
        // With z1 = -10 and z2 = 10, its position is -10 + 92 × 0.0784 ≈ -2.78.
        template.AddColor( 4, 255, 255, grad * order++ + z1 );

        // The third segment runs from index 93 to index 151. The second component is pinned at 255
        // while the first rises from 8 to 255 and the third falls from 250 to 0, each by about 4.2
        // per stop. Because the two move in opposite directions at nearly the same rate, their sum
        // stays near 258 across the segment.
        template.AddColor( 8, 255, 250, grad * order++ + z1 );
        template.AddColor( 12, 255, 246, grad * order++ + z1 );
        template.AddColor( 16, 255, 242, grad * order++ + z1 );
        template.AddColor( 21, 255, 237, grad * order++ + z1 );
        template.AddColor( 25, 255, 233, grad * order++ + z1 );
        template.AddColor( 29, 255, 229, grad * order++ + z1 );
        template.AddColor( 33, 255, 224, grad * order++ + z1 );
        template.AddColor( 38, 255, 220, grad * order++ + z1 );
        template.AddColor( 42, 255, 216, grad * order++ + z1 );
        template.AddColor( 46, 255, 211, grad * order++ + z1 );
        template.AddColor( 50, 255, 207, grad * order++ + z1 );
        template.AddColor( 55, 255, 203, grad * order++ + z1 );
        template.AddColor( 59, 255, 198, grad * order++ + z1 );
        template.AddColor( 63, 255, 194, grad * order++ + z1 );
        template.AddColor( 67, 255, 190, grad * order++ + z1 );
        template.AddColor( 72, 255, 185, grad * order++ + z1 );
        template.AddColor( 76, 255, 181, grad * order++ + z1 );
        template.AddColor( 80, 255, 177, grad * order++ + z1 );
        template.AddColor( 84, 255, 172, grad * order++ + z1 );
        template.AddColor( 89, 255, 168, grad * order++ + z1 );
        template.AddColor( 93, 255, 164, grad * order++ + z1 );
        template.AddColor( 97, 255, 159, grad * order++ + z1 );
        template.AddColor( 101, 255, 155, grad * order++ + z1 );
        template.AddColor( 106, 255, 151, grad * order++ + z1 );
        template.AddColor( 110, 255, 146, grad * order++ + z1 );
        template.AddColor( 114, 255, 142, grad * order++ + z1 );
        template.AddColor( 118, 255, 138, grad * order++ + z1 );
        template.AddColor( 123, 255, 133, grad * order++ + z1 );
        template.AddColor( 127, 255, 129, grad * order++ + z1 );
        template.AddColor( 131, 255, 125, grad * order++ + z1 );
        template.AddColor( 135, 255, 121, grad * order++ + z1 );
        template.AddColor( 140, 255, 116, grad * order++ + z1 );
        template.AddColor( 144, 255, 112, grad * order++ + z1 );
        template.AddColor( 148, 255, 108, grad * order++ + z1 );
        template.AddColor( 152, 255, 103, grad * order++ + z1 );
        template.AddColor( 157, 255, 99, grad * order++ + z1 );
        template.AddColor( 161, 255, 95, grad * order++ + z1 );
        template.AddColor( 165, 255, 90, grad * order++ + z1 );
        template.AddColor( 169, 255, 86, grad * order++ + z1 );
        template.AddColor( 174, 255, 82, grad * order++ + z1 );
        template.AddColor( 178, 255, 77, grad * order++ + z1 );
        template.AddColor( 182, 255, 73, grad * order++ + z1 );
        template.AddColor( 186, 255, 69, grad * order++ + z1 );
        template.AddColor( 191, 255, 64, grad * order++ + z1 );
        template.AddColor( 195, 255, 60, grad * order++ + z1 );
        template.AddColor( 199, 255, 56, grad * order++ + z1 );
        template.AddColor( 203, 255, 51, grad * order++ + z1 );
        template.AddColor( 208, 255, 47, grad * order++ + z1 );
        template.AddColor( 212, 255, 43, grad * order++ + z1 );
        template.AddColor( 216, 255, 38, grad * order++ + z1 );
        template.AddColor( 220, 255, 34, grad * order++ + z1 );
        template.AddColor( 225, 255, 30, grad * order++ + z1 );
        template.AddColor( 229, 255, 25, grad * order++ + z1 );
        template.AddColor( 233, 255, 21, grad * order++ + z1 );
        template.AddColor( 237, 255, 17, grad * order++ + z1 );
        template.AddColor( 242, 255, 12, grad * order++ + z1 );
        template.AddColor( 246, 255, 8, grad * order++ + z1 );
        template.AddColor( 250, 255, 4, grad * order++ + z1 );
        // This is the anchor at index 151, where the first two components are 255 and the third
        // reaches 0. With z1 = -10 and z2 = 10, its position is -10 + 151 × 0.0784 ≈ 1.84.
        template.AddColor( 255, 255, 0, grad * order++ + z1 );

        // The fourth segment runs from index 152 to index 209. The first component is pinned at
        // 255 and the third at 0, while the second falls from 250 to 0 in alternating steps of 4
        // and 5, about 4.4 per stop.
        template.AddColor( 255, 250, 0, grad * order++ + z1 );
        template.AddColor( 255, 246, 0, grad * order++ + z1 );
        template.AddColor( 255, 241, 0, grad * order++ + z1 );
        template.AddColor( 255, 237, 0, grad * order++ + z1 );
        template.AddColor( 255, 233, 0, grad * order++ + z1 );
        template.AddColor( 255, 228, 0, grad * order++ + z1 );
        template.AddColor( 255, 224, 0, grad * order++ + z1 );
        template.AddColor( 255, 219, 0, grad * order++ + z1 );
        template.AddColor( 255, 215, 0, grad * order++ + z1 );
        template.AddColor( 255, 211, 0, grad * order++ + z1 );
        template.AddColor( 255, 206, 0, grad * order++ + z1 );
        template.AddColor( 255, 202, 0, grad * order++ + z1 );
        template.AddColor( 255, 197, 0, grad * order++ + z1 );
        template.AddColor( 255, 193, 0, grad * order++ + z1 );
        template.AddColor( 255, 189, 0, grad * order++ + z1 );
        template.AddColor( 255, 184, 0, grad * order++ + z1 );
        template.AddColor( 255, 180, 0, grad * order++ + z1 );
        template.AddColor( 255, 175, 0, grad * order++ + z1 );
        template.AddColor( 255, 171, 0, grad * order++ + z1 );
        template.AddColor( 255, 167, 0, grad * order++ + z1 );
        template.AddColor( 255, 162, 0, grad * order++ + z1 );
        template.AddColor( 255, 158, 0, grad * order++ + z1 );
        template.AddColor( 255, 153, 0, grad * order++ + z1 );
        template.AddColor( 255, 149, 0, grad * order++ + z1 );
        template.AddColor( 255, 145, 0, grad * order++ + z1 );
        template.AddColor( 255, 140, 0, grad * order++ + z1 );
        template.AddColor( 255, 136, 0, grad * order++ + z1 );
        template.AddColor( 255, 131, 0, grad * order++ + z1 );
        template.AddColor( 255, 127, 0, grad * order++ + z1 );
        template.AddColor( 255, 123, 0, grad * order++ + z1 );
        template.AddColor( 255, 118, 0, grad * order++ + z1 );
        template.AddColor( 255, 114, 0, grad * order++ + z1 );
        template.AddColor( 255, 109, 0, grad * order++ + z1 );
        template.AddColor( 255, 105, 0, grad * order++ + z1 );
        template.AddColor( 255, 101, 0, grad * order++ + z1 );
        template.AddColor( 255, 96, 0, grad * order++ + z1 );
        template.AddColor( 255, 92, 0, grad * order++ + z1 );
        template.AddColor( 255, 87, 0, grad * order++ + z1 );
        template.AddColor( 255, 83, 0, grad * order++ + z1 );
        template.AddColor( 255, 79, 0, grad * order++ + z1 );
        template.AddColor( 255, 74, 0, grad * order++ + z1 );
        template.AddColor( 255, 70, 0, grad * order++ + z1 );
        template.AddColor( 255, 65, 0, grad * order++ + z1 );
        template.AddColor( 255, 61, 0, grad * order++ + z1 );
        template.AddColor( 255, 57, 0, grad * order++ + z1 );
        template.AddColor( 255, 52, 0, grad * order++ + z1 );
        template.AddColor( 255, 48, 0, grad * order++ + z1 );
        template.AddColor( 255, 43, 0, grad * order++ + z1 );
        template.AddColor( 255, 39, 0, grad * order++ + z1 );
        template.AddColor( 255, 35, 0, grad * order++ + z1 );
        template.AddColor( 255, 30, 0, grad * order++ + z1 );
        template.AddColor( 255, 26, 0, grad * order++ + z1 );
        template.AddColor( 255, 21, 0, grad * order++ + z1 );
        template.AddColor( 255, 17, 0, grad * order++ + z1 );
        template.AddColor( 255, 13, 0, grad * order++ + z1 );
        template.AddColor( 255, 8, 0, grad * order++ + z1 );
        template.AddColor( 255, 4, 0, grad * order++ + z1 );
        // This is the anchor at index 209, where only the first component is nonzero, at 255. With
        // z1 = -10 and z2 = 10, its position is -10 + 209 × 0.0784 ≈ 6.39.
        template.AddColor( 255, 0, 0, grad * order++ + z1 );

        // The fifth segment runs from index 210 to index 255. Only the first component changes,
        // falling from 252 to 143 in alternating steps of 2 and 3, about 2.4 per stop. The other
        // two components stay at 0.
        template.AddColor( 252, 0, 0, grad * order++ + z1 );
        template.AddColor( 250, 0, 0, grad * order++ + z1 );
        template.AddColor( 247, 0, 0, grad * order++ + z1 );
        template.AddColor( 245, 0, 0, grad * order++ + z1 );
        template.AddColor( 242, 0, 0, grad * order++ + z1 );
        template.AddColor( 240, 0, 0, grad * order++ + z1 );
        template.AddColor( 237, 0, 0, grad * order++ + z1 );
        template.AddColor( 235, 0, 0, grad * order++ + z1 );
        template.AddColor( 233, 0, 0, grad * order++ + z1 );
        template.AddColor( 230, 0, 0, grad * order++ + z1 );
        template.AddColor( 228, 0, 0, grad * order++ + z1 );
        template.AddColor( 225, 0, 0, grad * order++ + z1 );
        template.AddColor( 223, 0, 0, grad * order++ + z1 );
        template.AddColor( 220, 0, 0, grad * order++ + z1 );
        template.AddColor( 218, 0, 0, grad * order++ + z1 );
        template.AddColor( 216, 0, 0, grad * order++ + z1 );
        template.AddColor( 213, 0, 0, grad * order++ + z1 );
        template.AddColor( 211, 0, 0, grad * order++ + z1 );
        template.AddColor( 208, 0, 0, grad * order++ + z1 );
        template.AddColor( 206, 0, 0, grad * order++ + z1 );
        template.AddColor( 203, 0, 0, grad * order++ + z1 );
        template.AddColor( 201, 0, 0, grad * order++ + z1 );
        template.AddColor( 199, 0, 0, grad * order++ + z1 );
        template.AddColor( 196, 0, 0, grad * order++ + z1 );
        template.AddColor( 194, 0, 0, grad * order++ + z1 );
        template.AddColor( 191, 0, 0, grad * order++ + z1 );
        template.AddColor( 189, 0, 0, grad * order++ + z1 );
        template.AddColor( 186, 0, 0, grad * order++ + z1 );
        template.AddColor( 184, 0, 0, grad * order++ + z1 );
        template.AddColor( 181, 0, 0, grad * order++ + z1 );
        template.AddColor( 179, 0, 0, grad * order++ + z1 );
        template.AddColor( 177, 0, 0, grad * order++ + z1 );
        template.AddColor( 174, 0, 0, grad * order++ + z1 );
        template.AddColor( 172, 0, 0, grad * order++ + z1 );
        template.AddColor( 169, 0, 0, grad * order++ + z1 );
        template.AddColor( 167, 0, 0, grad * order++ + z1 );
        template.AddColor( 164, 0, 0, grad * order++ + z1 );
        template.AddColor( 162, 0, 0, grad * order++ + z1 );
        template.AddColor( 160, 0, 0, grad * order++ + z1 );
        template.AddColor( 157, 0, 0, grad * order++ + z1 );
        template.AddColor( 155, 0, 0, grad * order++ + z1 );
        template.AddColor( 152, 0, 0, grad * order++ + z1 );
        template.AddColor( 150, 0, 0, grad * order++ + z1 );
        template.AddColor( 147, 0, 0, grad * order++ + z1 );
        template.AddColor( 145, 0, 0, grad * order++ + z1 );
        // This is the final stop, at order 255, so its position is grad × 255 + z1, which equals
        // z2 up to rounding; with z1 = -10 and z2 = 10 that is 10. Adding or removing any AddColor
        // line changes the stop count. If the divisor above is not changed to match the count
        // minus one, the last stop will no longer sit on z2: it will fall short of z2 or run past
        // it.
        template.AddColor( 143, 0, 0, grad * order++ + z1 );
    }
}
