// The database pages' module (Database, made by Scripts/main.js): its functions as the views call them.

// Shows message as the refusal of the form's field (its validation message), e.g. a website name the caller has
// no website of.
DatabaseManager.prototype.ShowError = function (field, message) {
    $('[data-valmsg-for="' + field + '"]').removeClass('field-validation-valid').addClass('field-validation-error').text(message);
};
