/*
 * Exercises the «Юрист» settings screen and the JuristSettingValue entity. The screen tests change
 * values in the shared sample settings, check what is stored, then set the old values back or
 * delete the added rows with direct SQL inside the same run. Two tests work on the entity alone:
 * how its history steps back through a type and subcategory change, and how a decimal value is
 * parsed under a culture whose decimal point is a dot. Dialogs closed during a screen run are
 * collected by ScreenWorld.Run and compared after it.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using BrightIdeasSoftware;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist;
using Solvotia.Prometheus.Tests.Addresses;
using Xunit;

namespace Solvotia.Prometheus.Tests.JuristSuits
{
    /// <summary>
    /// Юрист › Настройки модуля «Юрист» on the sample settings: the menu of the panels, the general panel's categories of
    /// the heat region with their values, a value changed and saved, values added by «Новый» (one with no subcategory);
    /// the overhead costs' panel with its types and rates, a type left without its text refused, a rate added and deleted.
    /// </summary>
    public class SettingsTests
    {
        [Fact]
        public void TheModulesSettingsAreShownByCategoryAndAValueIsSaved()
        {
            var dialogs = ScreenWorld.Run(world =>
            {
                var screen = world.Open("SuitWorkItemController", "JuristEditorSettingsView");
                // Only enabled buttons count, in the order they sit in the menu panel.
                Assert.Equal(new[] { "Общие настройки", "Шаблон судебного приказа", "Заявления о возбуждении ИП", "Накладные расходы" },
                    screen.Controls.Find("pnSettingsMenu", true).Single().Controls.OfType<RadioButton>().Where(button => button.Enabled).Select(button => button.Text));
                var categories = screen.Controls.Find("dlvCategories", true).OfType<ObjectListView>().Single();
                // A developer (the README's line in /etc/group) sees the categories kept to their own panels as well.
                var shown = new[] { "Реквизиты заявлений", "Прочие параметры", "Шаблоны заявлений" };
                // The category list depends on whether the current system user counts as a
                // developer to PrometheusUser, who sees three more categories.
                if (new PrometheusUser(Environment.UserName).IsDeveloper)
                    shown = shown.Concat(new[] { "Шаблон судебного приказа", "Заявления о возбуждении ИП", "Накладные расходы" }).ToArray();
                Assert.Equal(shown, categories.Objects.Cast<JuristSettingCategory>().Select(category => category.msc_caption));
                // Selecting a category fills dlvValues; DoEvents lets the selection handlers run
                // before the values are read.
                categories.SelectObject(categories.Objects.Cast<JuristSettingCategory>().First());
                Application.DoEvents();
                var values = screen.Controls.Find("dlvValues", true).OfType<ObjectListView>().Single();
                values.SelectObject(values.Objects.Cast<JuristSettingValue>().Single(value => value.msv_sub_category == "company"));
                Application.DoEvents();
                // A string value is edited in exactly one TextBox; Single() fails if the panel
                // holds none or more.
                var text = screen.Controls.Find("pnValueControls", true).Single().Controls.OfType<TextBox>().Single();
                Assert.Equal("ООО «Энская теплосеть»", text.Text);
                text.Text = "ООО «Теплосеть Энска»";
                ScreenWorld.Click(screen, "btSaveValue");
                // Reads the saved text back through the same function the category list uses, by
                // category id.
                Assert.Equal("ООО «Теплосеть Энска»", world.Scalar("SELECT msv_value FROM jurist.module_values_get(1, 'AllStatementGeneration') WHERE msv_sub_category = 'company'"));
                // Puts the sample text back so later runs see it again.
                world.Scalar("UPDATE jurist.module_setting_values SET msv_value = 'ООО «Энская теплосеть»' WHERE msv_sub_category = 'company'");

                // The moratorium's start, read and written in its type's form (date[dd.MM.yyyy]); the other values stay listed.
                categories.SelectObject(categories.Objects.Cast<JuristSettingCategory>().Single(category => category.msc_str_id == "OtherParameters"));
                Application.DoEvents();
                values.SelectObject(values.Objects.Cast<JuristSettingValue>().Single(value => value.msv_sub_category == "penalty_lock"));
                Application.DoEvents();
                // The first picker of the panel holds the start date.
                var start = screen.Controls.Find("pnValueControls", true).Single().Controls.OfType<DateTimePicker>().First();
                Assert.Equal(new DateTime(2020, 4, 6), start.Value);
                start.Value = new DateTime(2020, 4, 7);
                ScreenWorld.Click(screen, "btSaveValue");
                // Stored with the day first: 7 April 2020 becomes 07.04.2020.
                Assert.Equal("07.04.2020", world.Scalar("SELECT msv_value FROM jurist.module_values_get(1, 'OtherParameters') WHERE msv_sub_category = 'penalty_lock'"));
                Assert.Equal(new[] { "Запрет изменения приказа", "Мораторий на пени" }, values.Items.Cast<ListViewItem>().Select(item => item.Text));
                // After the save, the list still holds both values and is scrolled to its top.
                Assert.Equal(0, values.TopItem.Index);
                // Puts the sample date back.
                world.Scalar("UPDATE jurist.module_setting_values SET msv_value = '06.04.2020' WHERE msv_sub_category = 'penalty_lock'");

                // «Новый» on the developer's editor (shown as a developer sees it): the new value, with no subcategory yet, opens
                // the value editor, which is filled in and saved.
                ScreenWorld.Find<Panel>(screen, "pnParamEditor").Visible = true;
                // Registers an answer for the next EditorForm, then clicks btNewValue: the answer
                // picks the type by msvt_type, the subcategory by id, sets the title and presses
                // OK. With a null id SingleOrDefault finds no item, so the subcategory is left
                // unset.
                void AddValue(string typeName, string subCategoryId, string title) => world.Dialogs.AnswerWhenShown(form => form.Name == "EditorForm", editor =>
                {
                    var type = ScreenWorld.Find<ComboBox>(editor, "cbType");
                    type.SelectedItem = type.Items.Cast<JuristSettingValueType>().Single(item => item.msvt_type == typeName);
                    var subCategory = ScreenWorld.Find<ComboBox>(editor, "cbSubCategory");
                    subCategory.SelectedItem = subCategory.Items.Cast<JuristSettingValueSubCategory>().SingleOrDefault(item => item.mssc_id == subCategoryId);
                    ScreenWorld.Find<TextBox>(editor, "tbTitle").Text = title;
                    ScreenWorld.Click(editor, "btOk");
                }, () => ScreenWorld.Click(screen, "btNewValue"));
                AddValue("decimal[10.2]", "writ_max", "Наибольшая цена приказа о пенях");
                Assert.Equal("decimal[10.2] writ_max", world.Scalar("SELECT msv_type || ' ' || msv_sub_category FROM jurist.module_values_get(1, 'OtherParameters') WHERE msv_title = 'Наибольшая цена приказа о пенях'"));
                // The new value is added to the end of the open category's list.
                Assert.Equal(new[] { "Запрет изменения приказа", "Мораторий на пени", "Наибольшая цена приказа о пенях" }, values.Items.Cast<ListViewItem>().Select(item => item.Text));

                // «Новый» with a title and no subcategory (the editor asks for a title only then): kept with an empty subcategory.
                AddValue("string", null, "Проба без подкатегории");
                // In PostgreSQL || with NULL gives NULL, so "string " with its trailing space
                // shows the subcategory is stored as an empty string, not NULL.
                Assert.Equal("string ", world.Scalar("SELECT msv_type || ' ' || msv_sub_category FROM jurist.module_values_get(1, 'OtherParameters') WHERE msv_title = 'Проба без подкатегории'"));
                Assert.Equal("Проба без подкатегории", values.Items.Cast<ListViewItem>().Last().Text);
                // Removes both added values so the category is as before.
                world.Scalar("DELETE FROM jurist.module_setting_values WHERE msv_title IN ('Наибольшая цена приказа о пенях', 'Проба без подкатегории')");
            });
            // No dialog may be closed in this test.
            Assert.Empty(dialogs.Closed);
        }

        [Fact]
        public void AValuesChangesAreTakenBackOneByOne()
        {
            var text = new JuristSettingValueType { msvt_type = "string", msvt_type_caption = "Строка" };
            var company = new JuristSettingValueSubCategory { mssc_id = "company", mssc_description = "Взыскатель" };
            var value = new JuristSettingValue { ValueType = text, SubCategory = company };
            // Clearing after construction leaves only the changes below in the history.
            value.HistoryClear();

            value.msv_type = "multiline_text";
            // One Back restores the type string set before it.
            value.Back();
            Assert.Equal("string", value.msv_type);

            // A type and a subcategory chosen in the value's editor each take two steps back: the id, then the object.
            value.ValueType = new JuristSettingValueType { msvt_type = "decimal[10.2]", msvt_type_caption = "Число" };
            value.SubCategory = new JuristSettingValueSubCategory { mssc_id = "writ_max", mssc_description = "Наибольшая цена" };
            while (value.HistoryCount > 0)
                value.Back();
            // The original type and subcategory objects come back as the same instances, with
            // their ids.
            Assert.Equal(new object[] { text, "string", company, "company" }, new object[] { value.ValueType, value.msv_type, value.SubCategory, value.msv_sub_category });
        }
    
        [Fact]
        public void ADecimalValueIsReadWithItsPointInACultureWhosePointIsADot()
        {
            // The thread's culture is kept and restored in finally, so other tests on this thread
            // are not affected.
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
            try
            {
                var value = new JuristSettingValue { msv_type = "decimal[10.2]", msv_value = "12500.50" };
                // Parce reads msv_value by the type's form into left_value["value"].
                value.Parce();
                Assert.Equal(12500.50m, value.left_value["value"]);
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void TheOverheadCostsListTheirTypesAndRatesAndARateIsAddedAndDeletedButATypeWithoutItsTextIsRefused()
        {
            var dialogs = ScreenWorld.Run(world =>
            {
                var screen = world.Open("SuitWorkItemController", "JuristEditorSettingsView");
                // Checking the menu's radio button switches the screen to the overhead costs'
                // panel.
                screen.Controls.Find("pnSettingsMenu", true).Single().Controls.OfType<RadioButton>().Single(button => button.Text == "Накладные расходы").Checked = true;
                Application.DoEvents();
                var catalog = ScreenWorld.Find<ObjectListView>(screen, "olvCatalog");
                Assert.Equal(new[] { "Госпошлина", "Почтовые расходы", "Выписка из ЕГРН" },
                    catalog.Objects.Cast<OverheadType>().Select(type => type.ovt_name));
                // Type 15 has a single rate, 120 for all suit types.
                catalog.SelectObject(catalog.Objects.Cast<OverheadType>().Single(type => type.ovt_id == 15));
                Application.DoEvents();
                var rates = ScreenWorld.Find<ObjectListView>(screen, "olvCostValues");
                Assert.Equal(new[] { "all 120.00" }, rates.Objects.Cast<OverheadCosts>().Select(rate => rate.ovc_suit_type + " " + rate.ovc_value.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture)));

                // Saving with an empty output text is refused with the «Ошибка данных» dialog, so
                // the stored text stays; btReturnCost then reloads it into the box.
                ScreenWorld.Find<TextBox>(screen, "tbOutString").Text = "";
                ScreenWorld.Click(screen, "btSaveCost");
                Assert.Equal("почтовые расходы", world.Scalar("SELECT ovt_out_string FROM jurist.overhead_types WHERE ovt_id = 15"));
                ScreenWorld.Click(screen, "btReturnCost");
                Assert.Equal("почтовые расходы", ScreenWorld.Find<TextBox>(screen, "tbOutString").Text);

                // A new rate: the first zone of the list, writ statement, writ part 50, from 1
                // January 2024, value 95.5.
                ScreenWorld.Click(screen, "btNewValue");
                ScreenWorld.Find<ComboBox>(screen, "cbHeatRegionZone").SelectedIndex = 0;
                ScreenWorld.Find<RadioButton>(screen, "rbSuitTypeWrit").Checked = true;
                ((dynamic)screen.Controls.Find("neWritPart", true).Single()).Value = 50m;
                ScreenWorld.Find<DateTimePicker>(screen, "dtpBegin").Value = new DateTime(2024, 1, 1);
                ((dynamic)screen.Controls.Find("neCostValue", true).Single()).Value = 95.5m;
                ScreenWorld.Click(screen, "btSaveValue");
                // The first zone is stored as heat region -1; the suit percent stays 0.00 beside
                // the writ's 50.00.
                Assert.Equal("-1 writ statement 0.00 50.00 2024-01-01 95.50", world.Scalar(
                    "SELECT concat_ws(' ', ovc_heatregion_id, ovc_suit_type, ovc_suit_percent, ovc_writ_percent, ovc_date_begin, ovc_value) FROM jurist.overhead_costs WHERE ovc_ovt_id = 15 AND ovc_value = 95.5"));
                // The saved rate is added to the list at once, beside the 120 rate.
                Assert.Equal(2, rates.Objects.Cast<OverheadCosts>().Count());
                rates.SelectObject(rates.Objects.Cast<OverheadCosts>().Single(rate => rate.ovc_value == 95.5m));
                Application.DoEvents();
                // Deleting removes the row from the table and from the list.
                ScreenWorld.Click(screen, "btDropValue");
                Assert.Equal(0L, world.Scalar("SELECT count(*) FROM jurist.overhead_costs WHERE ovc_ovt_id = 15 AND ovc_value = 95.5"));
                Assert.Single(rates.Objects.Cast<OverheadCosts>());
            });
            // Three dialogs in order: the refused save, the saved rate and the deletion.
            Assert.Equal(new[] { "Ошибка данных", "Выполнено", "Информация" }, dialogs.Closed);
            Assert.Equal(new[] { "Обнаружены ошибки:" + Environment.NewLine + "- не указан шаблон строки в заявлении на взыскание задолженности",
                "Значение сохранено!", "Удаление завершено." }, dialogs.Texts);
        }
    }
}
