using System.Linq;
using System.Windows.Forms;
using BrightIdeasSoftware;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist;
using Solvotia.Prometheus.Tests.Db23Addresses;
using Xunit;

namespace Solvotia.Prometheus.Tests.Db32Jurist
{
    /// <summary>
    /// Юрист › Настройки модуля «Юрист» on the sample settings: the menu of the panels, the general panel's categories of
    /// the heat region with their values, a value changed and saved.
    /// </summary>
    public class SettingsTests
    {
        [Fact]
        public void TheModulesSettingsAreShownByCategoryAndAValueIsSaved()
        {
            var dialogs = ScreenWorld.Run(world =>
            {
                var screen = world.Open("SuitWorkItemController", "JuristEditorSettingsView");
                Assert.Equal(new[] { "Общие настройки", "Шаблон судебного приказа", "Заявления о возбуждении ИП", "Накладные расходы" },
                    screen.Controls.Find("pnSettingsMenu", true).Single().Controls.OfType<RadioButton>().Where(button => button.Enabled).Select(button => button.Text));
                var categories = screen.Controls.Find("dlvCategories", true).OfType<ObjectListView>().Single();
                Assert.Equal(new[] { "Реквизиты заявлений", "Прочие параметры", "Шаблоны заявлений" },
                    categories.Objects.Cast<JuristSettingCategory>().Select(category => category.msc_caption));
                categories.SelectObject(categories.Objects.Cast<JuristSettingCategory>().First());
                Application.DoEvents();
                var values = screen.Controls.Find("dlvValues", true).OfType<ObjectListView>().Single();
                values.SelectObject(values.Objects.Cast<JuristSettingValue>().Single(value => value.msv_sub_category == "company"));
                Application.DoEvents();
                var text = screen.Controls.Find("pnValueControls", true).Single().Controls.OfType<TextBox>().Single();
                Assert.Equal("ООО «Энская теплосеть»", text.Text);
                text.Text = "ООО «Теплосеть Энска»";
                ScreenWorld.Click(screen, "btSaveValue");
                Assert.Equal("ООО «Теплосеть Энска»", world.Scalar("SELECT msv_value FROM jurist.module_values_get(1, 'AllStatementGeneration') WHERE msv_sub_category = 'company'"));
                world.Scalar("UPDATE jurist.module_setting_values SET msv_value = 'ООО «Энская теплосеть»' WHERE msv_sub_category = 'company'");
            });
            Assert.Empty(dialogs.Closed);
        }
    }
}
