// Client functions that the pages' server code emits.
function Navigate(url, inCurrentWindow, target, options) {
    window.location.href = url;
}

function NavigatePopup(url) {
    window.open(url, "_blank");
}

// Moves to the next field on Enter where the server asked for it (Utility.SetControlTabOnEnter).
function InitializeClient() {
    var fields = document.querySelectorAll("[TabOnEnter]");
    for (var i = 0; i < fields.length; i++) {
        fields[i].onkeydown = function (e) {
            if (e.keyCode !== 13) return true;
            var all = Array.prototype.slice.call(document.querySelectorAll("input:not([type=hidden]), select, textarea"));
            var next = all[all.indexOf(this) + 1];
            if (next) next.focus();
            return false;
        };
    }
}

// The fields' masks (Mask.SetMask) are checked as they lose focus; there is nothing more to register on these pages.
function RegisterClientValidateScript() {
    InitializeClient();
}

// Formats a numeric field by its mask, e.g. "99999999,99": comma decimals, the mask's number of decimals.
function OnMaskBlur(field) {
    if (!field || field.getAttribute("MaskType") !== "NUMBER" || field.value === "") return;
    var mask = field.getAttribute("Mask");
    var decimals = mask.indexOf(",") < 0 ? 0 : mask.length - mask.lastIndexOf(",") - 1;
    var value = parseFloat(field.value.replace(/\./g, "").replace(",", "."));
    field.value = isNaN(value) ? "" : value.toFixed(decimals).replace(".", ",");
}

// A field whose change alters the form's formulas sends the form back to the server.
function InitiateEditAuto() {
    document.forms[0].submit();
}
