/*
 * Draws two kinds of content with OpenTK's fixed-function OpenGL calls. DrawCGZone paints a zone
 * built from the zf entries using stencil and depth passes: zf[0] is the base shape, and every
 * further entry either cuts its volume out of the base or keeps only the base inside it. It then
 * paints each cutting shape's own surface where it bounds the result. DrawSource walks particle
 * histories, filters them by the vs settings, and clips each track to the timeNow..timeNext
 * window. It hands the surviving points and segments to plotPoint and plotsToLine, which pick
 * per-kind settings through the same Kind mapping as plotCheck and restore point size, line width
 * and stipple after drawing.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using OpenTK;
using OpenTK.Graphics;
using OpenTK.Graphics.OpenGL;

using telroVex.Core;
using telroVex.Utility;
using UserClasses;


namespace cgview {
    public partial class CGVIEW_TOP : Form {

        /// <summary>
        /// 形状の描画
        /// </summary>
        /// <param name="zf"></param>
        /// <param name="color"></param>
        public void DrawCGZone(ZoneFine zf, Color color) {

            // Scale factors for the six material colours, front specular/diffuse/ambient first,
            // then back; for a red channel of 200 the front ambient gets 200 / 255 * 0.6 ≈ 0.471.
            double[] alfa = { 1.0, 0.8, 0.6, 0.4, 0.2, 0.1 };

            Color4[] col = new Color4[6];

            for (int l = 0; l < 6; l++) {
                col[l].R = color.R / 255f * (float)alfa[l];
                col[l].G = color.G / 255f * (float)alfa[l];
                col[l].B = color.B / 255f * (float)alfa[l];
                // Every material colour shares one fixed alpha regardless of the input colour's
                // own alpha.
                col[l].A = 0.28235295f;
            }

            GL.Material(MaterialFace.Front, MaterialParameter.Specular, col[0]);
            GL.Material(MaterialFace.Front, MaterialParameter.Diffuse, col[1]);
            GL.Material(MaterialFace.Front, MaterialParameter.Ambient, col[2]);
            GL.Material(MaterialFace.Front, MaterialParameter.Shininess, 100);
            GL.Material(MaterialFace.Back, MaterialParameter.Specular, col[3]);
            GL.Material(MaterialFace.Back, MaterialParameter.Diffuse, col[4]);
            GL.Material(MaterialFace.Back, MaterialParameter.Ambient, col[5]);
            GL.Material(MaterialFace.Back, MaterialParameter.Shininess, 0);
            // The byte cast truncates 0.283 * 255.0 = 72.165 to 72.
            GL.Color4(color.R, color.G, color.B, (byte)(0.283 * 255.0));

            GL.Enable(EnableCap.StencilTest);
            GL.ClearStencil(255);
            // Clearing the stencil to 255 leaves pixels the base never covers failing the final
            // Equal-0 test.
            GL.Clear(ClearBufferMask.StencilBufferBit | ClearBufferMask.DepthBufferBit);

            //カプセルの外形と内形をステンシルバッファへ
            GL.Enable(EnableCap.DepthTest);
            // Colour writes stay off while the masks are built, so only stencil and depth change
            // until the base is painted.
            GL.ColorMask(false, false, false, false);
            GL.StencilFunc(StencilFunction.Always, 0, 255);
            // With culling off, every fragment of the base that passes depth writes stencil 0, and
            // the depth buffer keeps the base's nearest surface.
            GL.StencilOp(StencilOp.Keep, StencilOp.Keep, StencilOp.Replace);

            GL.Disable(EnableCap.CullFace);
            DrawCG(Math.Abs(zf[0]), Math.Sign(zf[0]));

            GL.Enable(EnableCap.CullFace);
            // Depth writes are now off, so every later pass only tests against the base's stored
            // depth.
            GL.DepthMask(false);

            for (int i = 1; i < zf.Count(); i++) {
                // Gequal with ref 255 - i passes only where 255 - i >= the stored value: base
                // pixels at 0 pass, while background (255) and pixels already marked by an earlier
                // entry k < i keep their mark. For zf[i] <= 0, base pixels with shape i's back
                // face in front but not its front face end at 255 - i and drop out of the final
                // Equal-0 draw, so shape i is cut away.
                if (zf[i] <= 0) {
                    //基準面から見て spherical => outside

                    GL.StencilFunc(StencilFunction.Gequal, 255 - i, 255);
                    GL.StencilOp(StencilOp.Keep, StencilOp.Keep, StencilOp.Replace);
                    GL.CullFace(CullFaceMode.Front);
                    DrawCG(Math.Abs(zf[i]), Math.Sign(zf[i]));

                    GL.StencilFunc(StencilFunction.Equal, 255 - i, 255);
                    GL.StencilOp(StencilOp.Keep, StencilOp.Keep, StencilOp.Zero);
                    GL.CullFace(CullFaceMode.Back);
                    DrawCG(Math.Abs(zf[i]), Math.Sign(zf[i]));
                } else {
                    //基準面から見て cylindrical

                    GL.StencilFunc(StencilFunction.Gequal, 255 - i, 255);
                    // For zf[i] > 0, the base front faces are redrawn, and pixels failing the
                    // depth test are marked 255 - i. Front faces of shape i in front of the base
                    // reset them to 0, and its back faces in front of the base mark them again.
                    // Only base surface lying between shape i's front and back faces stays at 0.
                    GL.StencilOp(StencilOp.Keep, StencilOp.Replace, StencilOp.Keep);
                    GL.CullFace(CullFaceMode.Back);
                    DrawCG(Math.Abs(zf[0]), Math.Sign(zf[0]));

                    GL.StencilFunc(StencilFunction.Equal, 255 - i, 255);
                    GL.StencilOp(StencilOp.Keep, StencilOp.Keep, StencilOp.Zero);
                    GL.CullFace(CullFaceMode.Back);
                    DrawCG(Math.Abs(zf[i]), Math.Sign(zf[i]));

                    GL.StencilFunc(StencilFunction.Greater, 255 - i, 255);
                    GL.StencilOp(StencilOp.Keep, StencilOp.Keep, StencilOp.Replace);
                    GL.CullFace(CullFaceMode.Front);
                    DrawCG(Math.Abs(zf[i]), Math.Sign(zf[i]));
                }
            }

            GL.DepthMask(true);
            GL.ColorMask(true, true, true, true);
            GL.Disable(EnableCap.DepthTest);

            // Colour writes resume with the depth test off, and the base is painted, both faces,
            // wherever its stencil is still 0.
            GL.StencilFunc(StencilFunction.Equal, 0, 255);
            GL.StencilOp(StencilOp.Keep, StencilOp.Keep, StencilOp.Keep);

            GL.Disable(EnableCap.CullFace);
            DrawCG(Math.Abs(zf[0]), Math.Sign(zf[0]));

            GL.Enable(EnableCap.CullFace);
            // Second stage, repeated for every entry i after the base: stencil and depth are
            // reset, and shape i's front faces are laid into depth. Base and other entries are
            // then tested against that surface, so the cut walls themselves get painted.
            for (int i = 1; i < zf.Count(); i++) {
                // r starts at 254 for every i and drops by one for each zf[j] > 0 entry; the final
                // draw for i accepts only pixels whose stencil equals the last r.
                int r = 255 - 1;

                //Zbufferを基準面で満たす
                GL.ClearStencil(255);
                GL.Clear(ClearBufferMask.StencilBufferBit | ClearBufferMask.DepthBufferBit);

                GL.Enable(EnableCap.StencilTest);
                GL.Enable(EnableCap.DepthTest);

                GL.ColorMask(false, false, false, false);
                GL.StencilFunc(StencilFunction.Always, 0, 255);
                GL.StencilOp(StencilOp.Keep, StencilOp.Keep, StencilOp.Replace);
                GL.CullFace(CullFaceMode.Back);
                DrawCG(Math.Abs(zf[i]), Math.Sign(zf[i]));

                GL.DepthMask(false);
                // Base front faces in front of shape i's surface raise the pixel to r.
                GL.StencilFunc(StencilFunction.Gequal, r, 255);
                GL.StencilOp(StencilOp.Keep, StencilOp.Keep, StencilOp.Replace);
                GL.CullFace(CullFaceMode.Back);
                DrawCG(Math.Abs(zf[0]), Math.Sign(zf[0]));

                GL.StencilFunc(StencilFunction.Equal, r, 255);
                GL.StencilOp(StencilOp.Keep, StencilOp.Keep, StencilOp.Zero);
                GL.CullFace(CullFaceMode.Front);
                // Where the base's back faces are also in front, the pixel goes back to 0; r
                // remains only where shape i's surface lies inside the base.
                DrawCG(Math.Abs(zf[0]), Math.Sign(zf[0]));

                for (int j = 1; j < zf.Count(); j++) {
                    if (j != i) {
                        //Zbufferの前のデータと比較
                        if (zf[j] <= 0) {
                            //基準面から見て spherical => outside

                            GL.StencilFunc(StencilFunction.Equal, r, 255);
                            // For zf[j] <= 0, pixels at r with j's back face in front drop to r -
                            // 1, and the front-face pass lifts those also behind a front face back
                            // to r. The Zero passes clear what is left at r - 1, which is surface
                            // inside j, so it is not drawn; r itself is unchanged.
                            GL.StencilOp(StencilOp.Keep, StencilOp.Keep, StencilOp.Decr);
                            GL.CullFace(CullFaceMode.Front);
                            DrawCG(Math.Abs(zf[j]), Math.Sign(zf[j]));

                            GL.StencilFunc(StencilFunction.Equal, r - 1, 255);
                            GL.StencilOp(StencilOp.Keep, StencilOp.Keep, StencilOp.Incr);
                            GL.CullFace(CullFaceMode.Back);
                            DrawCG(Math.Abs(zf[j]), Math.Sign(zf[j]));

                            GL.StencilFunc(StencilFunction.Equal, r - 1, 255);
                            GL.StencilOp(StencilOp.Keep, StencilOp.Keep, StencilOp.Zero);
                            GL.CullFace(CullFaceMode.Back);
                            DrawCG(Math.Abs(zf[j]), Math.Sign(zf[j]));

                            GL.CullFace(CullFaceMode.Front);
                            DrawCG(Math.Abs(zf[j]), Math.Sign(zf[j]));

                        } else {
                            //基準面から見て cylindrical

                            GL.StencilFunc(StencilFunction.Equal, r, 255);
                            // For zf[j] > 0, pixels at r with j's front face in front drop to r -
                            // 1, and those with j's back face also in front are zeroed. Lowering r
                            // then leaves only surface inside j matching; pixels outside j stay at
                            // the old r and no longer pass.
                            GL.StencilOp(StencilOp.Keep, StencilOp.Keep, StencilOp.Decr);
                            GL.CullFace(CullFaceMode.Back);
                            DrawCG(Math.Abs(zf[j]), Math.Sign(zf[j]));

                            GL.StencilFunc(StencilFunction.Equal, r - 1, 255);
                            GL.StencilOp(StencilOp.Keep, StencilOp.Keep, StencilOp.Zero);
                            GL.CullFace(CullFaceMode.Front);
                            DrawCG(Math.Abs(zf[j]), Math.Sign(zf[j]));
                            r--;
                        }
                    }
                }

                GL.DepthMask(true);
                GL.ColorMask(true, true, true, true);
                GL.Disable(EnableCap.DepthTest);

                // Shape i's front faces are painted with colour only where the stencil equals the
                // final r.
                GL.StencilFunc(StencilFunction.Equal, r, 255);
                GL.StencilOp(StencilOp.Keep, StencilOp.Keep, StencilOp.Keep);
                GL.CullFace(CullFaceMode.Back);
                DrawCG(Math.Abs(zf[i]), Math.Sign(zf[i]));
            }

            GL.Disable(EnableCap.CullFace);
            GL.Disable(EnableCap.StencilTest);
        }

        /// <summary>
        /// Draws particle tracks. When timeNext is 0 everything is drawn; otherwise only the part
        /// of each track inside the timeNow..timeNext window is drawn.
        /// </summary>
        private void DrawSource() {
            try {
                // maxlife only matters for the full-range check below; with timeNext at 0 it stays
                // 1e30 and GetMaxLife is not called.
                double maxlife = 1e30;
                if (this.timeNext > 0 && ep != null) {
                    maxlife = ep.GetMaxLife();
                }
                if ((ep == null) || (ep.Particle.Count < 1)) {
                    return;
                }

                foreach (ParticleHistory h in ep.Particle) {
                    // When vs.Latch is set, only histories whose Latch equals 1 are drawn;
                    // otherwise all are.
                    if (!vs.Latch || (vs.Latch && h.Latch == 1)) {
                        bool isPlot = false;
                        //タイムステップ毎に描く履歴の限定
                        if (vs.HistoryViewType == 0) {
                            isPlot = true;
                        } else if (vs.HistoryViewType == 1) {
                            if ((h.No >= vs.HistoryViewData1) && (h.No <= vs.HistoryViewData2)) {
                                isPlot = true;
                            }
                        } else {
                            // Keeps the last HistoryViewData3 history numbers; with 100 histories
                            // and a setting of 10, numbers 91 and above pass.
                            if (h.No >= ep.Particle.Count - vs.HistoryViewData3 + 1) {
                                isPlot = true;
                            }
                        }

                        if (isPlot) {
                            foreach (ParticleInfos pi_s in h) {
                                // Each track is shown or skipped as a whole, based on the
                                // visibility of its first point's Kind.
                                if (pi_s.Count >= 1 && plotCheck(pi_s[0])) {

                                    if (pi_s.Count == 1) {
                                        // A lone point is drawn when no window is set, or when its
                                        // LifeTime lies inside the window, bounds included.
                                        if (this.timeNext > 0) {
                                            double pointTime = pi_s[0].LifeTime;
                                            if (pointTime >= this.timeNow && pointTime <= this.timeNext) {
                                                plotPoint(pi_s[0]);
                                            }
                                        } else {
                                            plotPoint(pi_s[0]);
                                        }
                                    } else {
                                        // A window starting at 0 and reaching at least the longest
                                        // lifetime covers every point, so the track is drawn
                                        // segment by segment without clipping.
                                        if (this.timeNext == 0 || (this.timeNow == 0 && this.timeNext >= maxlife)) {
                                            for (int j = 1; j < pi_s.Count; j++) {
                                                ParticleInfo pi = pi_s[j - 1];
                                                ParticleInfo pi2 = pi_s[j];
                                                plotsToLine(pi, pi2, pi.p, pi2.p);
                                            }
                                        } else {
                                            //直線の始点終点を時間ステップを考慮して調整
                                            ParticleInfos pi_s2 = new ParticleInfos();

                                            double before_t = 0;
                                            double after_t = 0;
                                            Vector3d before_p = new Vector3d(0.0,0.0,0.0);
                                            Vector3d after_p = new Vector3d(0.0, 0.0, 0.0);
                                            for (int j = 0; j < pi_s.Count; j++) {
                                                // This branch needs at least two points, so pi_s[j +
                                                // 1] exists at j = 0. At j = 0 the before values are
                                                // the point itself, so no interpolation can reach
                                                // pi_s[-1]. after_t and after_p are assigned but not
                                                // used afterwards.
                                                if (j == 0) {
                                                    before_t = pi_s[j+0].LifeTime;
                                                    after_t  = pi_s[j+1].LifeTime;
                                                    before_p = pi_s[j+0].p;
                                                    after_p  = pi_s[j+1].p;
                                                } else if (j < pi_s.Count -1) {
                                                    before_t = pi_s[j-1].LifeTime;
                                                    after_t  = pi_s[j+1].LifeTime;
                                                    before_p = pi_s[j-1].p;
                                                    after_p  = pi_s[j+1].p;                                                    
                                                } else {
                                                    before_t = pi_s[j-1].LifeTime;
                                                    after_t  = pi_s[j+0].LifeTime;
                                                    before_p = pi_s[j-1].p;
                                                    after_p  = pi_s[j+0].p;                                                    
                                                }
                                                double now_t = pi_s[j].LifeTime;
                                                Vector3d now_p = new Vector3d();
                                                now_p = pi_s[j].p;

                                                // Points before the window start contribute nothing
                                                // themselves; they serve only as the before point of
                                                // the next entry.
                                                if (now_t < this.timeNow) {
                                                    continue;
                                                }

                                                if (now_t >= this.timeNow && now_t <= this.timeNext) {
                                                    // When a segment enters the window, a point at
                                                    // timeNow is inserted before the current one. For
                                                    // before at t = 2, (0,0,0), now at t = 4, (2,0,0)
                                                    // and timeNow = 3, it lands at (1,0,0).
                                                    if (j > 0 && before_t < this.timeNow) {
                                                        Vector3d temp_p = new Vector3d();
                                                        temp_p = ((now_p - before_p) / (now_t - before_t)) * (this.timeNow - before_t) + before_p;
                                                        // The inserted point copies the previous point's
                                                        // Kind, Energy, Zone, Weight and LifeTime; only its
                                                        // position is replaced, so its LifeTime stays at the
                                                        // earlier time.
                                                        ParticleInfo temp_pi = new ParticleInfo(pi_s[j - 1].Kind,
                                                                                                pi_s[j - 1].p,
                                                                                                pi_s[j - 1].Energy,
                                                                                                pi_s[j - 1].Zone,
                                                                                                pi_s[j - 1].Weight,
                                                                                                pi_s[j - 1].LifeTime);
                                                        temp_pi.p = temp_p;
                                                        pi_s2.Add(temp_pi);
                                                    }
                                                    pi_s2.Add(pi_s[j]);
                                                } else if (now_t > this.timeNext) {
                                                    // A segment crossing the window end gets clipped
                                                    // ends at timeNow (if it started before the window)
                                                    // and at timeNext. Later points have before_t past
                                                    // timeNext and add nothing, even though the loop
                                                    // keeps running.
                                                    if (before_t < this.timeNow) {
                                                        Vector3d temp_p1 = new Vector3d();
                                                        temp_p1 = ((now_p - before_p) / (now_t - before_t)) * (this.timeNow - before_t) + before_p;
                                                        ParticleInfo temp_pi1 = new ParticleInfo(pi_s[j - 1].Kind,
                                                                                                 pi_s[j - 1].p,
                                                                                                 pi_s[j - 1].Energy,
                                                                                                 pi_s[j - 1].Zone,
                                                                                                 pi_s[j - 1].Weight,
                                                                                                 pi_s[j - 1].LifeTime);
                                                        temp_pi1.p = temp_p1;
                                                        pi_s2.Add(temp_pi1);
                                                    }
                                                    if (before_t < this.timeNext) {
                                                        Vector3d temp_p2 = new Vector3d();
                                                        temp_p2 = ((now_p - before_p) / (now_t - before_t)) * (this.timeNext - before_t) + before_p;
                                                        ParticleInfo temp_pi2 = new ParticleInfo(pi_s[j - 1].Kind,
                                                                                                 pi_s[j - 1].p,
                                                                                                 pi_s[j - 1].Energy,
                                                                                                 pi_s[j - 1].Zone,
                                                                                                 pi_s[j - 1].Weight,
                                                                                                 pi_s[j - 1].LifeTime);
                                                        temp_pi2.p = temp_p2;
                                                        pi_s2.Add(temp_pi2);
                                                    }
                                                }

                                            }

                                            // The clipped track is drawn as a point if only one
                                            // entry survived, as connected segments if more did,
                                            // and not at all if none did.
                                            if (pi_s2.Count > 0) {
                                                if (pi_s2.Count == 1) {
                                                    plotPoint(pi_s2[0]);
                                                } else {
                                                    for (int j = 1; j < pi_s2.Count; j++) {
                                                        ParticleInfo pi3 = pi_s2[j - 1];
                                                        ParticleInfo pi4 = pi_s2[j];
                                                        plotsToLine(pi3, pi4, pi3.p, pi4.p);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

            } catch {
                throw;
            }
        }

        /// <summary>
        /// Kind 4 selects vs.Photon, Kind 5 vs.Electron, and any other value vs.Positron; the same
        /// mapping is repeated in plotPoint and plotsToLine. The result is just that setting's
        /// Visible flag.
        /// </summary>
        private bool plotCheck(ParticleInfo pi) {
            ViewSetting_Particle Gsp;
            bool plot = false;

            //粒子情報
            if (pi.Kind == 4) {
                Gsp = vs.Photon;
            } else if (pi.Kind == 5) {
                Gsp = vs.Electron;
            } else {
                Gsp = vs.Positron;
            }
            if (Gsp.Visible) {
                //粒子の表示を行う
                plot = true;
            }
            return plot;
        }

        /// <summary>
        /// Returns whether the point was drawn; callers in this class ignore the result.
        /// </summary>
        private bool plotPoint(ParticleInfo pi) {
            ViewSetting_Particle Gsp;
            bool plot = false;
            //粒子情報
            if (pi.Kind == 4) {
                Gsp = vs.Photon;
            } else if (pi.Kind == 5) {
                Gsp = vs.Electron;
            } else {
                Gsp = vs.Positron;
            }
            if (Gsp.Visible) {
                //粒子の表示を行う

                //レンジ設定の評価
                if (Gsp.UseRange) {
                    // The energy range is inclusive: energies equal to LowEnergy or UpEnergy still
                    // draw.
                    if (pi.Energy < Gsp.LowEnergy || pi.Energy > Gsp.UpEnergy) {
                        return false;
                    }
                }

                //ポイントサイズを設定
                GL.PointSize((float)(Gsp.Width * pi.Weight));
                //色を設定
                GL.Color3(Gsp.Color);
                //描く
                this.glc.glPoint(pi.p);
                //ポイントサイズを戻す
                GL.PointSize(1.0f);

                plot = true;
            }
            return plot;
        }

        /// <summary>
        /// Kind, width and weight come from the first point only, but both endpoints must be inside
        /// the energy range when UseRange is set.
        /// </summary>
        private bool plotsToLine(ParticleInfo pi, ParticleInfo pi2, Vector3d ps, Vector3d pe) {
            ViewSetting_Particle Gsp;
            bool plot = false;
            //粒子情報
            if (pi.Kind == 4) {
                Gsp = vs.Photon;
            } else if (pi.Kind == 5) {
                Gsp = vs.Electron;
            } else {
                Gsp = vs.Positron;
            }
            if (Gsp.Visible) {
                if (Gsp.UseRange) {
                    //エネルギーレンジの外なら描かない
                    if (pi.Energy < Gsp.LowEnergy || pi.Energy > Gsp.UpEnergy ||
                        pi2.Energy < Gsp.LowEnergy || pi2.Energy > Gsp.UpEnergy) {
                        return false;
                    }
                }
                // SetLine enables stipple and sets the width; UnSetLine below must follow to
                // restore them before other drawing.
                SetLine(1, Gsp.LineType, (float)(Gsp.Width * pi.Weight));
                GL.Color3(Gsp.Color);
                this.glc.glLine(ps, pe);

                UnSetLine();
                plot = true;
            }
            return plot;
        }

        /// <summary>
        /// pattern indexes a four-entry table, so LineType values outside 0 to 3 throw
        /// IndexOutOfRangeException.
        /// </summary>
        private void SetLine(int factor, int pattern, float width) {
            ushort[] LinePatterns = new ushort[] { 0xFFFF, 0x5555, 0xFFFA, 0xFF15 };
            GL.Enable(EnableCap.LineStipple);
            GL.LineStipple(factor, LinePatterns[pattern]);

            GL.LineWidth(width);
        }

        /// <summary>
        /// Restores the defaults changed by SetLine: width back to 1.0 and stipple disabled.
        /// </summary>
        private void UnSetLine() {
            GL.LineWidth(1.0f);
            GL.Disable(EnableCap.LineStipple);
        }
    }
}
