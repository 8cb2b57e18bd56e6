/*
 * Checks three custom WinForms controls by driving them as a user would and inspecting the result.
 * The Expander and the CollapsableTitledControl are driven through clicks and checked through
 * their events and sizes, and the DynamicPictureBox is checked through what it draws. Click
 * reaches the protected OnClick by reflection, and PumpUntil spins the message loop so that
 * timer-driven animations move on between assertions. RedBox and RedPart work as a pair for the
 * picture tests: RedBox puts a solid red image in a 60 by 40 box, and RedPart finds the rectangle
 * the red lands in, which is compared with where the alignment or zoom should place it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using meldanix.views.custom.controls;
using meldanix.views.pages.actionitemview;
using Xunit;

namespace Meldanix.Tests
{
	public class ControlsTests
	{
		/// <summary>
		/// Mono runs a timer only on a thread whose message queue was there when it started.
		/// </summary>
		public ControlsTests()
		{
			Application.DoEvents();
		}

		private static void Click( Control control )
		{
			// OnClick is protected, so it is invoked by reflection; the control's Click handlers
			// then run without any mouse input or focus.
			typeof(Control).GetMethod( "OnClick", BindingFlags.Instance | BindingFlags.NonPublic ).Invoke( control, new object[] { EventArgs.Empty } );
		}

		private static void PumpUntil( Func<bool> done )
		{
			// The 20 second deadline keeps a condition that never comes true from hanging the run.
			// PumpUntil then just returns, and the assertions that follow report the failure.
			DateTime end = DateTime.Now.AddSeconds( 20 );
			while ( !done() && DateTime.Now < end )
			{
				// DoEvents handles pending messages, including the timer ticks that step the
				// animations, and the short sleep keeps the loop from spinning flat out.
				Application.DoEvents();
				Thread.Sleep( 10 );
			}
		}

		/// <summary>
		/// The box drawn on white with a red image, and the part of it that came out more red than
		/// white (a zoomed image's edge is blended with what is under it).
		/// </summary>
		private static Rectangle RedPart( DynamicPictureBox box )
		{
			using ( var bitmap = new Bitmap( box.Width, box.Height ) )
			{
				// A white background leaves the image as the only source of red pixels.
				box.BackColor = Color.White;
				box.DrawToBitmap( bitmap, new Rectangle( 0, 0, box.Width, box.Height ) );
				int left = int.MaxValue, top = int.MaxValue, right = -1, bottom = -1;
				for ( int x = 0; x < bitmap.Width; x++ )
				{
					for ( int y = 0; y < bitmap.Height; y++ )
					{
						Color c = bitmap.GetPixel( x, y );
						// A pixel counts only if it is clearly red. An edge pixel blended about
						// half and half with white, such as (255, 128, 128), is left out.
						if ( c.R > 200 && c.G < 128 && c.B < 128 )
						{
							left = Math.Min( left, x );
							top = Math.Min( top, y );
							right = Math.Max( right, x );
							bottom = Math.Max( bottom, y );
						}
					}
				}
				// right stays -1 when no pixel qualified, which gives Rectangle.Empty. FromLTRB
				// treats right and bottom as exclusive, hence the +1: a single red pixel at (5, 5)
				// gives (5, 5, 1, 1).
				return right < 0 ? Rectangle.Empty : Rectangle.FromLTRB( left, top, right + 1, bottom + 1 );
			}
		}

		private static DynamicPictureBox RedBox( int imageWidth, int imageHeight, PictureAlignments alignment )
		{
			var image = new Bitmap( imageWidth, imageHeight );
			using ( Graphics g = Graphics.FromImage( image ) )
			{
				g.Clear( Color.Red );
			}
			var box = new DynamicPictureBox();
			// The expected rectangles in the tests follow from this size. For example, a centred
			// 10 by 10 image sits at ((60 - 10) / 2, (40 - 10) / 2) = (25, 15).
			box.Size = new Size( 60, 40 );
			box.Image = image;
			box.PictureAlignment = alignment;
			return box;
		}

		[Fact]
		public void AnExpanderAddedToATableShowsItsContentOnlyWhileExpanded()
		{
			using ( var form = new Form() )
			{
				var table = new TableLayoutPanel { Dock = DockStyle.Fill };
				form.Controls.Add( table );
				Expander expander = Expander.AddToTable( table, "category" );
				var content = new Label { Text = "devices" };
				expander.Content.Add( content );
				var events = new List<string>();
				expander.Expanded += delegate { events.Add( "expanded" ); };
				expander.Collapsed += delegate { events.Add( "collapsed" ); };
				form.Show();

				// Collapsing first raises Collapsed, so the event list starts with "collapsed"
				// before the click adds "expanded".
				expander.IsExpanded = false;
				Assert.False( content.Visible );
				// The second child control is the part the tests click to toggle the expander.
				Click( expander.Controls[1] );

				Assert.True( expander.IsExpanded );
				Assert.True( content.Visible );
				Assert.Equal( new[] { "collapsed", "expanded" }, events );
				// AddToTable placed the expander in the first cell of the empty table.
				Assert.Same( expander, table.GetControlFromPosition( 0, 0 ) );
			}
		}

		[Fact]
		public void AnExpanderThatCannotExpandStaysShut()
		{
			var expander = new Expander();
			bool expanded = false;
			expander.Expanded += delegate { expanded = true; };

			expander.IsExpandable = false;
			// With IsExpandable off, the attempt to open it both here and by the click below must
			// leave it shut and raise no Expanded event.
			expander.IsExpanded = true;
			Click( expander.Controls[1] );

			Assert.False( expander.IsExpanded );
			Assert.False( expanded );
		}

		[Fact]
		public void ACollapsableTitledControlSlidesItsBodyShutThenOpenOnTitleClicks()
		{
			Forms.OnOwnThread( delegate {
				using ( var form = new Form() )
				{
					var control = new CollapsableTitledControl { Dock = DockStyle.Top, AutoSize = true };
					control.BodyControl = new Panel { Height = 80 };
					form.Controls.Add( control );
					var states = new List<string>();
					control.AnimationStateChanged += ( sender, e ) => states.Add( e.PreviousState + ">" + e.CurrentState );
					form.Show();
					// The open height includes the 80 pixel body, so the collapsed height is
					// expected to be exactly 80 less.
					int open = control.Height;

					Click( control.Controls[1] );
					// The last step's layout may follow its state change on a busy machine.
					PumpUntil( () => states.Contains( "COLLAPSING>COLLAPSED" ) && control.Height == open - 80 );
					int shut = control.Height;
					Click( control.Controls[1] );
					PumpUntil( () => states.Contains( "EXPANDING>EXPANDED" ) && control.Height == open );

					// Each click gives two transitions, into the moving state and then into the
					// resting one, and they arrive in this order.
					Assert.Equal( new[] { "EXPANDED>COLLAPSING", "COLLAPSING>COLLAPSED", "COLLAPSED>EXPANDING", "EXPANDING>EXPANDED" }, states );
					Assert.Equal( open - 80, shut );
					Assert.Equal( open, control.Height );
				}
			} );
		}

		[Theory]
		[InlineData( PictureAlignments.TopLeft, 0, 0 )]
		[InlineData( PictureAlignments.RightUp, 50, 0 )]
		[InlineData( PictureAlignments.Center, 25, 15 )]
		[InlineData( PictureAlignments.BottomLeft, 0, 30 )]
		[InlineData( PictureAlignments.AlignBottom | PictureAlignments.AlignCenter | PictureAlignments.AlignLeft, 0, 30 )]
		public void APictureBoxDrawsItsImageAtItsOwnSizeWhereItsAlignmentSays( PictureAlignments alignment, int x, int y )
		{
			using ( DynamicPictureBox box = RedBox( 10, 10, alignment ) )
			{
				// With RightUp, x = 60 - 10 = 50 and y = 0. BottomLeft gives y = 40 - 10 = 30, and
				// the combined flags are expected to place the image the same way.
				Assert.Equal( new Rectangle( x, y, 10, 10 ), RedPart( box ) );
			}
		}

		[Fact]
		public void APictureBoxShrinksALargerImageToFitAndZoomsASmallerOne()
		{
			using ( DynamicPictureBox large = RedBox( 120, 40, PictureAlignments.Top ) )
			using ( DynamicPictureBox zoomed = RedBox( 10, 10, PictureAlignments.Zoom ) )
			{
				// The 120 by 40 image is scaled by min(60 / 120, 40 / 40) = 0.5 to 60 by 20 and
				// kept at the top.
				Assert.Equal( new Rectangle( 0, 0, 60, 20 ), RedPart( large ) );
				// Zoom scales the 10 by 10 image by min(60 / 10, 40 / 10) = 4 to 40 by 40, centred
				// horizontally at (60 - 40) / 2 = 10.
				Assert.Equal( new Rectangle( 10, 0, 40, 40 ), RedPart( zoomed ) );
			}
		}

		[Fact]
		public void GrowingTakesTheImageFromItsInitialToItsFinalSizeAndShrinkingBack()
		{
			using ( DynamicPictureBox box = RedBox( 40, 40, PictureAlignments.Center ) )
			{
				// At 50% the 40 pixel image is 20 by 20, centred at (20, 10). At 100% it is 40 by
				// 40 at (10, 0).
				box.PercentageInitial = 50;
				box.PercentageFinal = 100;
				box.AnimationInterval = 10;
				// The test treats step 5 as the end of growing, matching 0.05 s divided into 10 ms
				// intervals.
				box.TimeToFinishAnimation = 0.05;
				Rectangle small = RedPart( box );

				box.StartGrow();
				PumpUntil( () => box.CurrentStep == 5 );
				Rectangle grown = RedPart( box );
				box.StartShrink();
				// Shrinking counts the step back to 0, which must give the initial size again.
				PumpUntil( () => box.CurrentStep == 0 );

				Assert.Equal( new Rectangle( 20, 10, 20, 20 ), small );
				Assert.Equal( new Rectangle( 10, 0, 40, 40 ), grown );
				Assert.Equal( small, RedPart( box ) );
			}
		}
	}
}
