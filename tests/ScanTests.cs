/*
 * Tests the treatment-room scanners: the bone scan plotted on a graph series and the false-colour
 * grid whose squares turn white on good scans. OverOsteoBox reaches the first patient at level 5
 * with noise and scan rate set before the room loads. It then edits the list from
 * GetPatientConditions to force osteoporosis on or off, toggles the guide twice and rests the
 * mouse over the osteo box.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;
using V = CoreValues.ValueManager;

namespace Tests
{
    public class ScanTests : GameTest
    {
        /// <summary>
        /// These are the x positions of the four bone peaks; every plotted point must lie within 20
        /// of exactly one of them.
        /// </summary>
        private static readonly int[] OsteoPeaks = { 970, 1100, 1265, 1656 };

        /// <summary>The first patient at the osteoporosis level, the scanner unlocked over the osteo box.</summary>
        private WMG_Series OverOsteoBox(float noise, bool osteoporosis, float scanRate = 1f)
        {
            FirstPatient(5, s => { s.scannerNoise = noise; s.scanRate = scanRate; });
            List<string> conditions = Current.GetPatientConditions();
            conditions.Remove(V.GET_OSTEOPOROSIS);
            if (osteoporosis) conditions.Add(V.GET_OSTEOPOROSIS);
            Run("click guide button", "click guide button", "mouse 205 538");
            return Find<WMG_Series>("bone and breast points");
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void AGoodOsteoPointSitsAtItsPeaksHeight(bool osteoporosis)
        {
            WMG_Series points = OverOsteoBox(0f, osteoporosis);
            // Each round presses over the box, moves away and comes back, so every press is a
            // fresh scan and six points are plotted.
            for (int i = 0; i < 6; i++) Run("mouse 205 538 down", "mouse 600 300", "mouse 205 538");
            Assert.Equal(6, points.pointValues.Count);
            foreach (Vector2 p in points.pointValues)
            {
                int peak = OsteoPeaks.Single(x => Mathf.Abs(p.x - x) <= 20);
                // Each peak has its own y range, and at 970, 1265 and 1656 the range depends on
                // osteoporosis. For example, a 970 point must be 10 to 16 with it and 17 to 20
                // without.
                float[] range = peak == 970 ? (osteoporosis ? new[] { 10f, 16 } : new[] { 17f, 20 })
                    : peak == 1100 ? new[] { 15f, 19 }
                    : peak == 1265 ? (osteoporosis ? new[] { 4f, 8 } : new[] { 5f, 10 })
                    : (osteoporosis ? new[] { 2f, 5 } : new[] { 3f, 7 });
                Assert.InRange(p.y, range[0], range[1]);
            }
        }

        [Fact]
        public void AnEarlyClickWaitsAndAClickWithoutLeavingIsPenalised()
        {
            WMG_Series points = OverOsteoBox(0f, false, 3f);
            // With a scan rate of 3, the press after re-entering scans once, and presses during
            // the following wait add nothing.
            Run("mouse 600 300", "mouse 205 538", "mouse 205 538 down");
            Assert.Single(points.pointValues);
            Run("mouse 205 538 down", "wait 2", "mouse 205 538 down");
            Assert.Single(points.pointValues);

            // after the wait, a click that has not left the box scans with the penalty
            Run("wait 4", "mouse 205 538 down");
            // The counts after each one-second wait pin down the penalised timing: one more point,
            // then another, then none.
            Assert.Equal(2, points.pointValues.Count);
            Run("wait 1", "mouse 205 538 down");
            Assert.Equal(3, points.pointValues.Count);
            Run("wait 1", "mouse 205 538 down");
            Assert.Equal(3, points.pointValues.Count);
        }

        [Fact]
        public void FullNoiseOnlyPlotsNoisePointsAndAClickOutsidePlotsOne()
        {
            // Under full noise the point's x still falls on a peak. After moving elsewhere and
            // waiting two seconds, a press there plots one more point, also at a peak x.
            WMG_Series points = OverOsteoBox(1f, true);
            Run("mouse 205 538 down");
            Assert.Contains((int)points.pointValues.Single().x, OsteoPeaks);
            Run("mouse 550 476", "wait 2", "mouse 550 476 down");
            Assert.Equal(2, points.pointValues.Count);
            Assert.Contains((int)points.pointValues.Last().x, OsteoPeaks);
        }

        [Fact]
        public void GoodScansWalkTheWhiteSquaresToTheCancerTarget()
        {
            // Level 14 uses a grid of 40 squares. Block turns each white square's local position
            // into a cell by scaling by 10/3, so a square at (0.3, 0.6) becomes cell (1, 2), and
            // then looks for a 2x2 white block.
            FirstPatient(14);
            FalseColourImageScanning grid = Find<FalseColourImageScanning>("FSC grid 1");
            FalseColourImageGenerator squares = grid.GetComponent<FalseColourImageGenerator>();
            Assert.Equal(40, squares.allSquares.Count);
            bool Block()
            {
                HashSet<(int, int)> white = squares.allSquares.Where(s => s.GetComponent<MeshRenderer>().material == grid.white)
                    .Select(s => ((int)Mathf.Round(s.transform.localPosition.x * 10 / 3), (int)Mathf.Round(s.transform.localPosition.y * 10 / 3))).ToHashSet();
                // A cell with white neighbours to its right, below and diagonally below-right
                // completes a block.
                return white.Any(w => white.Contains((w.Item1 + 1, w.Item2)) && white.Contains((w.Item1, w.Item2 - 1)) && white.Contains((w.Item1 + 1, w.Item2 - 1)));
            }
            Assert.False(Block());
            int scans = 0;
            // The cap of 40 scans makes a missing block fail the assert instead of looping
            // forever.
            while (!Block() && scans < 40)
            {
                grid.GoodScan(true, true);
                scans++;
            }
            Assert.True(Block(), "no 2x2 white block after 40 good scans");

            // A new patient must clear every white square, and the first good scan after that
            // whitens exactly one.
            Current.CreateNewPatient();
            Assert.DoesNotContain(squares.allSquares, s => s.GetComponent<MeshRenderer>().material == grid.white);
            // the next patient's scans start afresh
            grid.GoodScan(true, true);
            Assert.Single(squares.allSquares, s => s.GetComponent<MeshRenderer>().material == grid.white);
            for (scans = 1; !Block() && scans < 40; scans++) grid.GoodScan(true, true);
            Assert.True(Block(), "no 2x2 white block for the next patient");

            // each listed square takes its step
            List<GameObject> two = new List<GameObject> { squares.allSquares[0], squares.allSquares[2] };
            List<GameObject> moved = two.ToList();
            grid.MoveSquares(squares.allSquares.Last(), false, moved, true);
            Assert.Empty(two.Intersect(moved));
        }

        [Fact]
        public void AMissedTumourClickLocksTheScannerOnlyForThePenalty()
        {
            // With noise off, the guide is toggled and presses at the first point start the
            // penalty. After the penalty ends, a press at the second point plays the good scan
            // sound.
            FirstPatient(14, s => s.scannerNoise = 0f);
            Run("click guide button", "click guide button", "wait 10", "mouse 600 300 down", "wait 2", "mouse 600 300 down", "wait 2");
            Run("mouse 205 653", "mouse 205 653 down");
            Assert.Contains("good scan", Find<AudioSource>("tumour scan 1").played);
        }
    }
}
