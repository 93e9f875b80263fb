/*
 * Drives the child's and the parent's profile pages end to end: each test starts a registered
 * family, opens its profile page from the main menu, sets a new photo and first name, and taps
 * Save. PickAndCrop writes a 400 x 300 PNG, makes it the media picker's result, answers the action
 * sheet and taps the cropper's crop button. Once the "settings saved" toast shows, the test checks
 * that the backend's state and the local database hold the new name and avatar. For the child, it
 * also checks the menu's list item.
 */
using System;
using System.IO;
using System.Linq;
using Acr.UserDialogs;
using CalneFen.cropper;
using Plugin.Media;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xunit;

namespace CalneFen.Tests
{
    /// <summary>
    /// Issue 12: editing a child's profile (the row's photo) and the parent's profile (menu "Profile"): a new photo through
    /// the action sheet, the media picker and the circle cropper, a new first name, and Save.
    /// </summary>
    public class ProfileTests
    {
        [Fact]
        public void ChildProfile()
        {
            AppProcess.Run(EditChildProfile);
        }

        [Fact]
        public void ParentProfile()
        {
            AppProcess.Run(EditParentProfile);
        }

        static void EditChildProfile()
        {
            var family = Family.Start();
            var menu = (MainMenu)Family.Root.Master;
            // The row is picked by the child's customer id, not by its position, so the test does
            // not depend on the order of the menu's rows.
            var row = ((ITemplatedItemsView<Cell>)menu.FindByName<ListView>("list")).TemplatedItems
                .Single(c => ((MissionControlListItem)c.BindingContext).CustomerId == family.Child);
            Tap(row.FindByName<View>("photo"));
            Assert.True(Launcher.MainLoop.RunUntil(() => Launcher.PageInFront is ProfileChildPage, Family.Wait));
            var page = (ProfileChildPage)Launcher.PageInFront;

            // No photo taken: the cancel alert.
            CrossMedia.PhotoPath = null;
            // With the photo path cleared, the camera answer returns no photo, so the page must
            // show the PhotoCancelled alert and not the cropper.
            UserDialogs.ActionSheetAnswer = AppResources.FromCamera;
            Tap(page.FindByName<View>("avatarparent"));
            Assert.True(Launcher.MainLoop.RunUntil(() => Shown("alert", AppResources.PhotoCancelled), Family.Wait));

            // This second try answers with the gallery, so the child page covers the gallery
            // choice and the parent page covers the camera.
            var avatar = PickAndCrop(page.FindByName<View>("avatarparent"), AppResources.FromdGallery, page, () => page.ViewModel.Registration.Avatar);
            // The child page has exactly one entry, the first name. Single fails if another one is
            // added.
            Entries(page).Single().Text = "Kimmy";
            ((IButtonController)page.FindByName<Button>("saveButton")).SendClicked();
            Assert.True(Launcher.MainLoop.RunUntil(() => Shown("toast", AppResources.SettingsSaved), Family.Wait));

            var customer = family.State("customers").Single(c => (int)c["id"] == family.Child);
            Assert.Equal("Kimmy", (string)customer["firstname"]);
            Assert.Equal(2, (int)customer["roleid"]);
            // Last is used because each upload adds an avatar record. Only the newest record for
            // the child must equal the cropped image.
            Assert.Equal(avatar, (string)family.State("avatars").Last(a => (int)a["customerid"] == family.Child)["avatar"]);
            var stored = Db.Instance.GetRegistration(family.Child);
            Assert.Equal("Kimmy", stored.FirstName);
            Assert.Equal(avatar, stored.Avatar);
            var item = ((SamplesViewModel)menu.BindingContext).ListItems.Single(i => i.CustomerId == family.Child);
            Assert.Equal("Kimmy", item.Name);
            Assert.Equal(avatar, item.Image);
        }

        static void EditParentProfile()
        {
            var family = Family.Start();
            var menu = (MainMenu)Family.Root.Master;
            menu.FindByName<ListView>("sampleListView").SelectedItem = ((SamplesViewModel)menu.BindingContext).SamplesGroupedByCategory
                .SelectMany(g => g).Single(s => s.PageType == typeof(ProfilePage));
            Assert.True(Launcher.MainLoop.RunUntil(() => Launcher.PageInFront is ProfilePage, Family.Wait));
            var page = (ProfilePage)Launcher.PageInFront;

            var avatar = PickAndCrop(page.FindByName<View>("avatarparent"), AppResources.FromCamera, page, () => page.ViewModel.Parent.Avatar);
            // Entries come in layout order, and index 1 is the one this test fills with the first
            // name. The nickname must still be "Pa" afterwards.
            Entries(page)[1].Text = "Peter";
            ((IButtonController)page.FindByName<Button>("saveButton")).SendClicked();
            Assert.True(Launcher.MainLoop.RunUntil(() => Shown("toast", AppResources.SettingsSaved), Family.Wait));

            var customer = family.State("customers").Single(c => (int)c["id"] == family.Parent);
            Assert.Equal("Peter", (string)customer["firstname"]);
            Assert.Equal("Pa", (string)customer["nickname"]);
            Assert.Equal(avatar, (string)family.State("avatars").Last(a => (int)a["customerid"] == family.Parent)["avatar"]);
            var stored = Db.Instance.GetParent();
            Assert.Equal("Peter", stored.FirstName);
            Assert.Equal(avatar, stored.Avatar);
        }

        /// <summary>
        /// Taps the avatar, answers the action sheet with a 400 x 300 photo and taps the cropper's "use" button; returns the
        /// cropped avatar the page shows, which must be the 300 x 300 middle of the photo, once the profile page is back in front.
        /// </summary>
        static string PickAndCrop(View avatarView, string source, Page page, Func<string> shown)
        {
            // The photo is written as a real PNG file under HOME, so that the cropper gets a real
            // image to load.
            var photo = Path.Combine(Environment.GetEnvironmentVariable("HOME"), "photo.png");
            using (var file = File.Create(photo))
                Android.Graphics.Bitmap.CreateBitmap(400, 300, Android.Graphics.Bitmap.Config.Argb8888).Compress(Android.Graphics.Bitmap.CompressFormat.Png, 100, file);
            CrossMedia.PhotoPath = photo;
            UserDialogs.ActionSheetAnswer = source;
            Tap(avatarView);
            // The test waits for the cropper's Image as well as the page, so the crop click does
            // not run before the photo has loaded.
            Assert.True(Launcher.MainLoop.RunUntil(() => Launcher.PageInFront is CircleCropperView cropper && cropper.Image != null, Family.Wait));
            var view = (Android.Views.View)Platform.GetRenderer(Launcher.PageInFront);
            // The crop button is a native Android view, found through the page's renderer.
            // PerformClick returns true only if a click listener ran.
            Assert.True(view.FindViewById(PridaRen.Resource.Id.Button_crop).PerformClick());
            Assert.True(Launcher.MainLoop.RunUntil(() => Launcher.PageInFront == page, Family.Wait));

            var avatar = shown();
            // The avatar is base64 image bytes. Cropping a 400 x 300 photo to its middle square
            // gives 300 x 300.
            var bytes = Convert.FromBase64String(avatar);
            var cropped = Android.Graphics.BitmapFactory.DecodeByteArray(bytes, 0, bytes.Length);
            Assert.Equal((300, 300), (cropped.Width, cropped.Height));
            return avatar;
        }

        static void Tap(View view)
        {
            ((TapGestureRecognizer)view.GestureRecognizers.Single()).SendTapped(view);
        }

        static bool Shown(string kind, string title)
        {
            // A dialog matches when the text equals either its title or its message, so toasts and
            // alerts are checked the same way.
            return Family.Dialogs().Any(d => d.Kind == kind && (d.Title == title || d.Message == title));
        }

        /// <summary>The page's entries, top to bottom.</summary>
        static Entry[] Entries(Element root)
        {
            // Logical children are walked depth first, so entries come out top to bottom. The walk
            // does not search inside an Entry.
            return ((IElementController)root).LogicalChildren.SelectMany(e => e is Entry entry ? new[] { entry } : Entries(e)).ToArray();
        }
    }
}
