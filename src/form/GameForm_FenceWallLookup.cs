/*
 * Simulates raising or lowering one terrain cell and works out fence and wall sides from the
 * stored heights. Each height value holds a level in steps of 20 plus a remainder code below 20.
 * SimTakasa edits the scratch grid TTakasa, recursively raises nearby lower cells that the change
 * leaves between higher ones, and counts refused raises in TTakaOK. It copies the grid back to
 * MapTakasa only when a top-level call ends with no refusal. SerchFence and SerchWall read
 * MapIndex, MapData and MapTakasa's remainder codes to return four side flags per cell.
 */
using UnityEngine;
using form;

namespace form
{
	public partial class GameForm : MyFormBase
	{
				/// <summary>
				/// TMode 1 lowers the cell by one level and TMode 0 tries to raise it; TSaiki 0
				/// marks the outer call and 1 a recursive one. Cells up to two steps away in each
				/// axis are read without bounds checks, so (TX, TY) must lie at least two cells
				/// inside the grid. Every call that recurses has first raised one cell a level, and
				/// raising stops above level 2, so the recursion ends.
				/// </summary>
				public void  SimTakasa(int TX, int TY, int TMode, int TSaiki)
				{
						int x, y;
						
						// Only the outer call snapshots the map and clears the refusal count, so
						// recursive calls keep editing the same scratch grid and adding to the
						// same count.
						if (TSaiki == 0){
								// The outer loop variable x runs to MapMaxY but is the second
								// index, so the first index covers 0..MapMaxX-1, matching the
								// copy-back loop at the end.
								for (x = 0; x < MapMaxY; x++){
										for (y = 0; y < MapMaxX; y++){
												TTakasa[y][x] = MapTakasa[y][x];
										}
								}
								TTakaOK = 0;
						}
						// z records what happened here: 0 means no propagation (lowering, or any
						// other mode), 1 means the cell was raised and neighbours must be checked,
						// and 2 means a raise was refused.
						int z = 0;
						
						if (TMode == 1){
								// Lowering keeps the remainder code. For example, 47 is level 2,
								// and 47/20*20 = 40 >= 20 gives 27. A value under 20, such as 13,
								// floors to 0 and becomes 0.
								if ((TTakasa[TX][TY] / 20 * 20) >= 20){
										TTakasa[TX][TY] -= 20;
								}
								else{
										TTakasa[TX][TY] = 0;
								}
						}
						
						// A raise needs TakasaSyuui at this cell to be at least 9 and the current
						// level to be 0..2, so the highest level reachable is 3.
						if (TMode == 0 && this.TakasaSyuui(TX, TY) >= 9 && (TTakasa[TX][TY] / 20) <= 2){
								// Raising drops the remainder code and moves to the next multiple
								// of 20. For example, 47 (level 2) becomes (2+1)*20 = 60. The
								// largest result, 60 plus a code up to 12, still fits an sbyte.
								TTakasa[TX][TY] = (sbyte) ((TTakasa[TX][TY] / 20 + 1) * 20);
								// Each test below compares the raised cell's level with the levels
								// of its eight neighbours and the cells two steps out. A lower
								// neighbour keeps its own level (value/20*20) and gets a new
								// remainder code from 1 to 12, chosen by which cells around it are
								// also lower. A later matching test overwrites an earlier code for
								// the same cell. For example, neighbour 23 beside a cell raised to
								// 40 becomes 20 + 1 = 21.
								if ((TTakasa[TX][TY] / 20) > (TTakasa[TX][TY + 1] / 20))
									TTakasa[TX][TY + 1] = (sbyte) ((TTakasa[TX][TY + 1] / 20 * 20) + 1);
								// Code 6 or 10 replaces code 1 on the TY+1 neighbour when that row
								// continues lower on one side but not the other. The TX+1
								// neighbour gets 2, 6 or 9 by the same pattern.
								if ((TTakasa[TX][TY] / 20) > (TTakasa[TX][TY + 1] / 20) && (TTakasa[TX][TY] / 20) > (TTakasa[TX + 1][TY + 1] / 20) && (TTakasa[TX][TY] / 20) > (TTakasa[TX][TY + 2] / 20) && (TTakasa[TX][TY] / 20) <= (TTakasa[TX - 1][TY + 1] / 20))
									TTakasa[TX][TY + 1] = (sbyte) ((TTakasa[TX][TY + 1] / 20 * 20) + 6);
								if ((TTakasa[TX][TY] / 20) > (TTakasa[TX][TY + 1] / 20) && (TTakasa[TX][TY] / 20) > (TTakasa[TX - 1][TY + 1] / 20) && (TTakasa[TX][TY] / 20) > (TTakasa[TX][TY + 2] / 20) && (TTakasa[TX][TY] / 20) <= (TTakasa[TX + 1][TY + 1] / 20))
									TTakasa[TX][TY + 1] = (sbyte) ((TTakasa[TX][TY + 1] / 20 * 20) + 10);
								if ((TTakasa[TX][TY] / 20) > (TTakasa[TX + 1][TY] / 20))
									TTakasa[TX + 1][TY] = (sbyte) ((TTakasa[TX + 1][TY] / 20 * 20) + 2);
								if ((TTakasa[TX][TY] / 20) > (TTakasa[TX + 1][TY] / 20) && (TTakasa[TX][TY] / 20) > (TTakasa[TX + 1][TY + 1] / 20) && (TTakasa[TX][TY] / 20) > (TTakasa[TX + 2][TY] / 20) && (TTakasa[TX][TY] / 20) <= (TTakasa[TX + 1][TY - 1] / 20))
									TTakasa[TX + 1][TY] = (sbyte) ((TTakasa[TX + 1][TY] / 20 * 20) + 6);
								if ((TTakasa[TX][TY] / 20) > (TTakasa[TX + 1][TY] / 20) && (TTakasa[TX][TY] / 20) > (TTakasa[TX + 1][TY - 1] / 20) && (TTakasa[TX][TY] / 20) > (TTakasa[TX + 2][TY] / 20) && (TTakasa[TX][TY] / 20) <= (TTakasa[TX + 1][TY + 1] / 20))
									TTakasa[TX + 1][TY] = (sbyte) ((TTakasa[TX + 1][TY] / 20 * 20) + 9);
								// The TY-1 neighbour takes 3, 11 or 9 and the TX-1 neighbour takes
								// 4, 11 or 10, mirroring the TY+1 and TX+1 rules above.
								if ((TTakasa[TX][TY] / 20) > (TTakasa[TX][TY - 1] / 20) && (TTakasa[TX][TY] / 20) > (TTakasa[TX + 1][TY - 1] / 20) && (TTakasa[TX][TY] / 20) > (TTakasa[TX - 1][TY - 1] / 20))
									TTakasa[TX][TY - 1] = (sbyte) ((TTakasa[TX][TY - 1] / 20 * 20) + 3);
								if ((TTakasa[TX][TY] / 20) > (TTakasa[TX][TY - 1] / 20) && (TTakasa[TX][TY] / 20) > (TTakasa[TX - 1][TY - 1] / 20) && (TTakasa[TX][TY] / 20) > (TTakasa[TX][TY - 2] / 20) && (TTakasa[TX][TY] / 20) <= (TTakasa[TX + 1][TY - 1] / 20))
									TTakasa[TX][TY - 1] = (sbyte) ((TTakasa[TX][TY - 1] / 20 * 20) + 11);
								if ((TTakasa[TX][TY] / 20) > (TTakasa[TX][TY - 1] / 20) && (TTakasa[TX][TY] / 20) > (TTakasa[TX + 1][TY - 1] / 20) && (TTakasa[TX][TY] / 20) > (TTakasa[TX][TY - 2] / 20) && (TTakasa[TX][TY] / 20) <= (TTakasa[TX - 1][TY - 1] / 20))
									TTakasa[TX][TY - 1] = (sbyte) ((TTakasa[TX][TY - 1] / 20 * 20) + 9);
								if ((TTakasa[TX][TY] / 20) > (TTakasa[TX - 1][TY] / 20) && (TTakasa[TX][TY] / 20) > (TTakasa[TX - 1][TY - 1] / 20) && (TTakasa[TX][TY] / 20) > (TTakasa[TX - 1][TY + 1] / 20))
									TTakasa[TX - 1][TY] = (sbyte) ((TTakasa[TX - 1][TY] / 20 * 20) + 4);
								if ((TTakasa[TX][TY] / 20) > (TTakasa[TX - 1][TY] / 20) && (TTakasa[TX][TY] / 20) > (TTakasa[TX - 1][TY - 1] / 20) && (TTakasa[TX][TY] / 20) > (TTakasa[TX - 2][TY] / 20) && (TTakasa[TX][TY] / 20) <= (TTakasa[TX - 1][TY + 1] / 20))
									TTakasa[TX - 1][TY] = (sbyte) ((TTakasa[TX - 1][TY] / 20 * 20) + 11);
								if ((TTakasa[TX][TY] / 20) > (TTakasa[TX - 1][TY] / 20) && (TTakasa[TX][TY] / 20) > (TTakasa[TX - 1][TY + 1] / 20) && (TTakasa[TX][TY] / 20) > (TTakasa[TX - 2][TY] / 20) && (TTakasa[TX][TY] / 20) <= (TTakasa[TX - 1][TY - 1] / 20))
									TTakasa[TX - 1][TY] = (sbyte) ((TTakasa[TX - 1][TY] / 20 * 20) + 10);
								// Diagonal neighbours get codes 5, 7, 8 and 12, but only when the
								// diagonal cell and both orthogonal cells beside it are all lower
								// than the raised cell.
								if ((TTakasa[TX][TY] / 20) > (TTakasa[TX][TY + 1] / 20) && (TTakasa[TX][TY] / 20) > (TTakasa[TX + 1][TY] / 20) && (TTakasa[TX][TY] / 20) > (TTakasa[TX + 1][TY + 1] / 20))
									TTakasa[TX + 1][TY + 1] = (sbyte) ((TTakasa[TX + 1][TY + 1] / 20 * 20) + 5);
								if ((TTakasa[TX][TY] / 20) > (TTakasa[TX + 1][TY - 1] / 20) && (TTakasa[TX][TY] / 20) > (TTakasa[TX + 1][TY] / 20) && (TTakasa[TX][TY] / 20) > (TTakasa[TX][TY - 1] / 20))
									TTakasa[TX + 1][TY - 1] = (sbyte) ((TTakasa[TX + 1][TY - 1] / 20 * 20) + 7);
								if ((TTakasa[TX][TY] / 20) > (TTakasa[TX - 1][TY + 1] / 20) && (TTakasa[TX][TY] / 20) > (TTakasa[TX - 1][TY] / 20) && (TTakasa[TX][TY] / 20) > (TTakasa[TX][TY + 1] / 20))
									TTakasa[TX - 1][TY + 1] = (sbyte) ((TTakasa[TX - 1][TY + 1] / 20 * 20) + 8);
								if ((TTakasa[TX][TY] / 20) > (TTakasa[TX - 1][TY - 1] / 20) && (TTakasa[TX][TY] / 20) > (TTakasa[TX - 1][TY] / 20) && (TTakasa[TX][TY] / 20) > (TTakasa[TX][TY - 1] / 20))
									TTakasa[TX - 1][TY - 1] = (sbyte) ((TTakasa[TX - 1][TY - 1] / 20 * 20) + 12);
								z = 1;
						}
						else
							if (TMode == 0){
								// A refused raise is counted rather than returned, so one refusal
								// anywhere in the recursion blocks the final copy-back.
								z = 2;
								TTakaOK++;
						}
						
						// Propagation only follows a successful raise. Each check looks for a cell
						// two steps away that is already at or above this level, with lower cells
						// in between.
						if (z == 1){
								// In a straight line, a lower middle cell between this cell and an
								// equal-or-higher cell two steps away is raised recursively. The
								// repeated comparison in each of these four tests has no effect.
								if ((TTakasa[TX][TY] / 20) <= (TTakasa[TX + 2][TY] / 20) && (TTakasa[TX][TY] / 20) > (TTakasa[TX + 1][TY] / 20) && (TTakasa[TX][TY] / 20) > (TTakasa[TX + 1][TY] / 20))
									this.SimTakasa(TX + 1, TY, 0, 1);
								if ((TTakasa[TX][TY] / 20) <= (TTakasa[TX - 2][TY] / 20) && (TTakasa[TX][TY] / 20) > (TTakasa[TX - 1][TY] / 20) && (TTakasa[TX][TY] / 20) > (TTakasa[TX - 1][TY] / 20))
									this.SimTakasa(TX - 1, TY, 0, 1);
								if ((TTakasa[TX][TY] / 20) <= (TTakasa[TX][TY + 2] / 20) && (TTakasa[TX][TY] / 20) > (TTakasa[TX][TY + 1] / 20) && (TTakasa[TX][TY] / 20) > (TTakasa[TX][TY + 1] / 20))
									this.SimTakasa(TX, TY + 1, 0, 1);
								if ((TTakasa[TX][TY] / 20) <= (TTakasa[TX][TY - 2] / 20) && (TTakasa[TX][TY] / 20) > (TTakasa[TX][TY - 1] / 20) && (TTakasa[TX][TY] / 20) > (TTakasa[TX][TY - 1] / 20))
									this.SimTakasa(TX, TY - 1, 0, 1);
								// For each knight-move offset, if the far cell is at or above this
								// level and neither in-between cell matches this level, one of
								// them is raised. The first in-between cell is tried before the
								// second; if neither is lower and allowed to rise, a refusal is
								// counted. When either in-between cell already matches this level,
								// nothing happens.
								if ((TTakasa[TX][TY] / 20) <= (TTakasa[TX - 2][TY - 1] / 20)){
										if ((TTakasa[TX][TY] / 20) != (TTakasa[TX - 1][TY] / 20) && (TTakasa[TX][TY] / 20) != (TTakasa[TX - 1][TY - 1] / 20)) {
												if ((TTakasa[TX][TY] / 20) > (TTakasa[TX - 1][TY] / 20) && this.TakasaSyuui(TX - 1, TY) >= 9){
													this.SimTakasa(TX - 1, TY, 0, 1);
												} else
													if ((TTakasa[TX][TY] / 20) > (TTakasa[TX - 1][TY - 1] / 20) && this.TakasaSyuui(TX - 1, TY - 1) >= 9){
														this.SimTakasa(TX - 1, TY - 1, 0, 1);
												} else {
														TTakaOK++;
												}
										}
								}
								if ((TTakasa[TX][TY] / 20) <= (TTakasa[TX - 1][TY - 2] / 20)){
										if ((TTakasa[TX][TY] / 20) != (TTakasa[TX][TY - 1] / 20) && (TTakasa[TX][TY] / 20) != (TTakasa[TX - 1][TY - 1] / 20)) {
												if ((TTakasa[TX][TY] / 20) > (TTakasa[TX][TY - 1] / 20) && this.TakasaSyuui(TX, TY - 1) >= 9){
														this.SimTakasa(TX, TY - 1, 0, 1);
												} else
													if ((TTakasa[TX][TY] / 20) > (TTakasa[TX - 1][TY - 1] / 20) && this.TakasaSyuui(TX - 1, TY - 1) >= 9){
														this.SimTakasa(TX - 1, TY - 1, 0, 1);
												} else {
														TTakaOK++;
												}
										}
								}
								if ((TTakasa[TX][TY] / 20) <= (TTakasa[TX - 1][TY + 2] / 20)){
										if ((TTakasa[TX][TY] / 20) != (TTakasa[TX][TY + 1] / 20) && (TTakasa[TX][TY] / 20) != (TTakasa[TX - 1][TY + 1] / 20)) {
												if ((TTakasa[TX][TY] / 20) > (TTakasa[TX][TY + 1] / 20) && this.TakasaSyuui(TX, TY + 1) >= 9){
														this.SimTakasa(TX, TY + 1, 0, 1);
												} else
													if ((TTakasa[TX][TY] / 20) > (TTakasa[TX - 1][TY + 1] / 20) && this.TakasaSyuui(TX - 1, TY + 1) >= 9){
														this.SimTakasa(TX - 1, TY + 1, 0, 1);
												} else {
														TTakaOK++;
												}
										}
								}
								if ((TTakasa[TX][TY] / 20) <= (TTakasa[TX + 1][TY + 2] / 20)){
										if ((TTakasa[TX][TY] / 20) != (TTakasa[TX][TY + 1] / 20) && (TTakasa[TX][TY] / 20) != (TTakasa[TX + 1][TY + 1] / 20)) {
												if ((TTakasa[TX][TY] / 20) > (TTakasa[TX][TY + 1] / 20) && this.TakasaSyuui(TX, TY + 1) >= 9){
														this.SimTakasa(TX, TY + 1, 0, 1);
												} else
													if ((TTakasa[TX][TY] / 20) > (TTakasa[TX + 1][TY + 1] / 20) && this.TakasaSyuui(TX + 1, TY + 1) >= 9){
														this.SimTakasa(TX + 1, TY + 1, 0, 1);
												} else {
														TTakaOK++;
												}
										}
								}
								if ((TTakasa[TX][TY] / 20) <= (TTakasa[TX + 2][TY + 1] / 20)){
										if ((TTakasa[TX][TY] / 20) != (TTakasa[TX + 1][TY] / 20) && (TTakasa[TX][TY] / 20) != (TTakasa[TX + 1][TY + 1] / 20)) {
												if ((TTakasa[TX][TY] / 20) > (TTakasa[TX + 1][TY] / 20) && this.TakasaSyuui(TX + 1, TY) >= 9){
														this.SimTakasa(TX + 1, TY, 0, 1);
												} else
													if ((TTakasa[TX][TY] / 20) > (TTakasa[TX + 1][TY + 1] / 20) && this.TakasaSyuui(TX + 1, TY + 1) >= 9){
														this.SimTakasa(TX + 1, TY + 1, 0, 1);
												} else {
														TTakaOK++;
												}
										}
								}
								if ((TTakasa[TX][TY] / 20) <= (TTakasa[TX + 2][TY - 1] / 20)){
										if ((TTakasa[TX][TY] / 20) != (TTakasa[TX + 1][TY] / 20) && (TTakasa[TX][TY] / 20) != (TTakasa[TX + 1][TY - 1] / 20)) {
												if ((TTakasa[TX][TY] / 20) > (TTakasa[TX + 1][TY] / 20) && this.TakasaSyuui(TX + 1, TY) >= 9){
														this.SimTakasa(TX + 1, TY, 0, 1);
												} else
													if ((TTakasa[TX][TY] / 20) > (TTakasa[TX + 1][TY - 1] / 20) && this.TakasaSyuui(TX + 1, TY - 1) >= 9){
														this.SimTakasa(TX + 1, TY - 1, 0, 1);
												} else {
														TTakaOK++;
												}
										}
								}
								if ((TTakasa[TX][TY] / 20) <= (TTakasa[TX + 1][TY - 2] / 20)){
										if ((TTakasa[TX][TY] / 20) != (TTakasa[TX][TY - 1] / 20) && (TTakasa[TX][TY] / 20) != (TTakasa[TX + 1][TY - 1] / 20)) {
												if ((TTakasa[TX][TY] / 20) > (TTakasa[TX][TY - 1] / 20) && this.TakasaSyuui(TX, TY - 1) >= 9){
														this.SimTakasa(TX, TY - 1, 0, 1);
												} else
													if ((TTakasa[TX][TY] / 20) > (TTakasa[TX + 1][TY - 1] / 20) && this.TakasaSyuui(TX + 1, TY - 1) >= 9){
														this.SimTakasa(TX + 1, TY - 1, 0, 1);
												} else {
														TTakaOK++;
												}
										}
								}
								if ((TTakasa[TX][TY] / 20) <= (TTakasa[TX - 2][TY + 1] / 20)){
										if ((TTakasa[TX][TY] / 20) != (TTakasa[TX - 1][TY] / 20) && (TTakasa[TX][TY] / 20) != (TTakasa[TX - 1][TY + 1] / 20)) {
												if ((TTakasa[TX][TY] / 20) > (TTakasa[TX - 1][TY] / 20) && this.TakasaSyuui(TX - 1, TY) >= 9){
														this.SimTakasa(TX - 1, TY, 0, 1);
												} else
													if ((TTakasa[TX][TY] / 20) > (TTakasa[TX - 1][TY + 1] / 20) && this.TakasaSyuui(TX - 1, TY + 1) >= 9){
														this.SimTakasa(TX - 1, TY + 1, 0, 1);
												} else {
														TTakaOK++;
												}
										}
								}
								// For each two-step diagonal at or above this level, nothing is
								// done if an L-shaped path of equal levels already links the two
								// cells, or if the diagonal neighbour is not lower. Otherwise that
								// neighbour is raised, or a refusal is counted when TakasaSyuui
								// there is below 9.
								if ((TTakasa[TX][TY] / 20) <= (TTakasa[TX + 2][TY - 2] / 20)){
										if ((TTakasa[TX][TY] / 20) == (TTakasa[TX][TY - 1] / 20) && (TTakasa[TX][TY] / 20) == (TTakasa[TX + 1][TY - 2] / 20) || ((TTakasa[TX][TY] / 20) == (TTakasa[TX + 1][TY] / 20) && (TTakasa[TX][TY] / 20) == (TTakasa[TX + 2][TY - 1] / 20) || (TTakasa[TX][TY] / 20) <= (TTakasa[TX + 1][TY - 1] / 20))) {
												
										} else
											if ((TTakasa[TX][TY] / 20) > (TTakasa[TX + 1][TY - 1] / 20) && this.TakasaSyuui(TX + 1, TY - 1) >= 9){
												this.SimTakasa(TX + 1, TY - 1, 0, 1);
										} else {
												TTakaOK++;
										}
								}
								if ((TTakasa[TX][TY] / 20) <= (TTakasa[TX - 2][TY + 2] / 20)){
										if ((TTakasa[TX][TY] / 20) == (TTakasa[TX - 1][TY] / 20) && (TTakasa[TX][TY] / 20) == (TTakasa[TX - 2][TY + 1] / 20) || ((TTakasa[TX][TY] / 20) == (TTakasa[TX][TY + 1] / 20) && (TTakasa[TX][TY] / 20) == (TTakasa[TX - 1][TY + 2] / 20) || (TTakasa[TX][TY] / 20) <= (TTakasa[TX - 1][TY + 1] / 20))) {
												
										} else
											if ((TTakasa[TX][TY] / 20) > (TTakasa[TX - 1][TY + 1] / 20) && this.TakasaSyuui(TX - 1, TY + 1) >= 9){
												this.SimTakasa(TX - 1, TY + 1, 0, 1);
										} else {
												TTakaOK++;
										}
								}
								if ((TTakasa[TX][TY] / 20) <= (TTakasa[TX + 2][TY + 2] / 20)){
										if ((TTakasa[TX][TY] / 20) == (TTakasa[TX + 1][TY] / 20) && (TTakasa[TX][TY] / 20) == (TTakasa[TX + 2][TY + 1] / 20) || ((TTakasa[TX][TY] / 20) == (TTakasa[TX][TY + 1] / 20) && (TTakasa[TX][TY] / 20) == (TTakasa[TX + 1][TY + 2] / 20) || (TTakasa[TX][TY] / 20) <= (TTakasa[TX + 1][TY + 1] / 20))) {
												
										} else
											if ((TTakasa[TX][TY] / 20) > (TTakasa[TX + 1][TY + 1] / 20) && this.TakasaSyuui(TX + 1, TY + 1) >= 9){
												this.SimTakasa(TX + 1, TY + 1, 0, 1);
										} else {
												TTakaOK++;
										}
								}
								if ((TTakasa[TX][TY] / 20) <= (TTakasa[TX - 2][TY - 2] / 20)){
										if ((TTakasa[TX][TY] / 20) == (TTakasa[TX - 1][TY] / 20) && (TTakasa[TX][TY] / 20) == (TTakasa[TX - 2][TY - 1] / 20) || ((TTakasa[TX][TY] / 20) == (TTakasa[TX][TY - 1] / 20) && (TTakasa[TX][TY] / 20) == (TTakasa[TX - 1][TY - 2] / 20) || (TTakasa[TX][TY] / 20) <= (TTakasa[TX - 1][TY - 1] / 20))) {
												
										} else
											if ((TTakasa[TX][TY] / 20) > (TTakasa[TX - 1][TY - 1] / 20) && this.TakasaSyuui(TX - 1, TY - 1) >= 9){
												this.SimTakasa(TX - 1, TY - 1, 0, 1);
										} else {
												TTakaOK++;
										}
								}
						}
						
						// Commit happens only on the outer call with no refusals. A TMode 1
						// lowering never counts a refusal, so it is always copied back.
						if (TSaiki == 0 && TTakaOK == 0){
								for (int z1 = 0; z1 < MapMaxY; z1++){
										for (int z2 = 0; z2 < MapMaxX; z2++){
												MapTakasa[z2][z1] = TTakasa[z2][z1];
										}
								}
						}
				}
				
				/// <summary>
				/// Returns 2 for MapIndex 1 tiles with MapData 60..79. It returns 1 for MapIndex 1
				/// tiles with MapData 40..59, and for MapIndex 3 tiles whose KentikuPoint (looked
				/// up through BillKentiku) is 32, 41, 75, 76 or 77. All other tiles give 0.
				/// </summary>
				internal static int FenceOn(int TX, int TY)
				{
						int z = 0;
						if (MapIndex[TX][TY] == 1 && MapData[TX][TY] >= 40 && MapData[TX][TY] < 60)
							z = 1;
						if (MapIndex[TX][TY] == 1 && MapData[TX][TY] >= 60 && MapData[TX][TY] < 80)
							z = 2;
						// For MapIndex 3, MapData is used as an index into BillKentiku, and that
						// result indexes KentikuPoint, so both lookups must be in range.
						if (MapIndex[TX][TY] == 3 && KentikuPoint[BillKentiku[MapData[TX][TY]]] == 32)
							z = 1;
						if (MapIndex[TX][TY] == 3 && KentikuPoint[BillKentiku[MapData[TX][TY]]] == 75)
							z = 1;
						if (MapIndex[TX][TY] == 3 && KentikuPoint[BillKentiku[MapData[TX][TY]]] == 76)
							z = 1;
						if (MapIndex[TX][TY] == 3 && KentikuPoint[BillKentiku[MapData[TX][TY]]] == 77)
							z = 1;
						if (MapIndex[TX][TY] == 3 && KentikuPoint[BillKentiku[MapData[TX][TY]]] == 41)
							z = 1;
						return z;
				}
				
				/// <summary>
				/// Returns 1 only for MapIndex 3 tiles whose KentikuPoint is 6, 7, 8, 9 or 22.
				/// SerchFence treats these like empty ground (MapIndex 0) when deciding where a
				/// fence side is shown.
				/// </summary>
				internal static int FenceBill(int TX, int TY)
				{
						int z = 0;
						if (MapIndex[TX][TY] == 3 && KentikuPoint[BillKentiku[MapData[TX][TY]]] == 6)
							z = 1;
						if (MapIndex[TX][TY] == 3 && KentikuPoint[BillKentiku[MapData[TX][TY]]] == 7)
							z = 1;
						if (MapIndex[TX][TY] == 3 && KentikuPoint[BillKentiku[MapData[TX][TY]]] == 8)
							z = 1;
						if (MapIndex[TX][TY] == 3 && KentikuPoint[BillKentiku[MapData[TX][TY]]] == 9)
							z = 1;
						if (MapIndex[TX][TY] == 3 && KentikuPoint[BillKentiku[MapData[TX][TY]]] == 22)
							z = 1;
						return z;
				}
				
				/// <summary>
				/// Returns flags for the four sides of a fence tile: [0] is TY-1, [1] is TX+1, [2]
				/// is TY+1 and [3] is TX-1. Any other tile gets an all-zero array. Neighbours at ±1
				/// are read without bounds checks, so the cell must not be on the grid edge.
				/// </summary>
				internal static int[] SerchFence(int TX, int TY)
				{
						int[] z = new int[4];
						if (FenceOn(TX, TY) > 0){
								if (MapIndex[TX - 1][TY] == 0 || FenceBill(TX - 1, TY) == 1){
										// Codes 2 and 4 are the ones SimTakasa writes to cells on
										// the TX+1 and TX-1 sides of a raised cell. Tiles carrying
										// those codes get no side flags toward TX-1 or TX+1.
										if (MapTakasa[TX][TY] % 20 != 2 && MapTakasa[TX][TY] % 20 != 4)
											z[3] = 1;
								}
								if (MapIndex[TX + 1][TY] == 0 || FenceBill(TX + 1, TY) == 1){
										if (MapTakasa[TX][TY] % 20 != 2 && MapTakasa[TX][TY] % 20 != 4)
											z[1] = 1;
								}
								if (MapIndex[TX][TY - 1] == 0 || FenceBill(TX, TY - 1) == 1){
										// Likewise, codes 1 and 3 are written to the TY+1 and TY-1
										// sides of a raised cell, so such tiles get no flags
										// toward TY-1 or TY+1. The other codes, 0 and 5..12, allow
										// both axes.
										if (MapTakasa[TX][TY] % 20 != 1 && MapTakasa[TX][TY] % 20 != 3)
											z[0] = 1;
								}
								if (MapIndex[TX][TY + 1] == 0 || FenceBill(TX, TY + 1) == 1){
										if (MapTakasa[TX][TY] % 20 != 1 && MapTakasa[TX][TY] % 20 != 3)
											z[2] = 1;
								}
						}
						return z;
				}
				
				/// <summary>
				/// Uses the same five KentikuPoint values as FenceBill. SerchWall treats these
				/// building tiles like empty ground when flagging wall sides.
				/// </summary>
				internal static int WallBill(int TX, int TY)
				{
						int z = 0;
						if (MapIndex[TX][TY] == 3 && KentikuPoint[BillKentiku[MapData[TX][TY]]] == 6)
							z = 1;
						if (MapIndex[TX][TY] == 3 && KentikuPoint[BillKentiku[MapData[TX][TY]]] == 7)
							z = 1;
						if (MapIndex[TX][TY] == 3 && KentikuPoint[BillKentiku[MapData[TX][TY]]] == 8)
							z = 1;
						if (MapIndex[TX][TY] == 3 && KentikuPoint[BillKentiku[MapData[TX][TY]]] == 9)
							z = 1;
						if (MapIndex[TX][TY] == 3 && KentikuPoint[BillKentiku[MapData[TX][TY]]] == 22)
							z = 1;
						return z;
				}
				
				/// <summary>
				/// Marks MapData 100..119 and 140..179 as walls, leaving 120..139 out. It reads
				/// only MapData, so SerchWall also checks MapIndex.
				/// </summary>
				internal static int WallOn(int TX, int TY)
				{
						int z = 0;
						if (MapData[TX][TY] >= 100 && MapData[TX][TY] < 120)
							z = 1;
						if (MapData[TX][TY] >= 140 && MapData[TX][TY] < 160)
							z = 1;
						if (MapData[TX][TY] >= 160 && MapData[TX][TY] < 180)
							z = 1;
						return z;
				}
				
				/// <summary>
				/// Uses the same side order, empty-neighbour rule and slope-code exclusions as
				/// SerchFence. It applies them only to MapIndex 1 tiles that WallOn accepts.
				/// </summary>
				internal static int[] SerchWall(int TX, int TY)
				{
						int[] z = new int[4];
						if (MapIndex[TX][TY] == 1 && WallOn(TX, TY) == 1){
								if (MapIndex[TX - 1][TY] == 0 || WallBill(TX - 1, TY) == 1){
										if (MapTakasa[TX][TY] % 20 != 2 && MapTakasa[TX][TY] % 20 != 4)
											z[3] = 1;
								}
								if (MapIndex[TX + 1][TY] == 0 || WallBill(TX + 1, TY) == 1){
										if (MapTakasa[TX][TY] % 20 != 2 && MapTakasa[TX][TY] % 20 != 4)
											z[1] = 1;
								}
								if (MapIndex[TX][TY - 1] == 0 || WallBill(TX, TY - 1) == 1){
										if (MapTakasa[TX][TY] % 20 != 1 && MapTakasa[TX][TY] % 20 != 3)
											z[0] = 1;
								}
								if (MapIndex[TX][TY + 1] == 0 || WallBill(TX, TY + 1) == 1){
										if (MapTakasa[TX][TY] % 20 != 1 && MapTakasa[TX][TY] % 20 != 3)
											z[2] = 1;
								}
						}
						return z;
				}
		}
}
