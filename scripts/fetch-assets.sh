#!/usr/bin/env bash
# Fetches the front-end libraries the views load (jQuery, jQuery UI and the packages
# Helpers/AssetsHelper.cs names) from the npm registry and copies them to the /Content paths
# AssetsHelper expects. The copies are not committed (.gitignore); the project's own small
# scripts beside them (jqGridUtils, utils.autocomplete, jqtooltip, xVal.jquery.validate,
# jquery.cascade-select.0.8) are. Runs again only when the package list below changes or the
# copies are gone.
set -euo pipefail

ROOT=$(cd "$(dirname "$0")/.." && pwd)
CONTENT=$ROOT/src/Content
PACKAGES="jquery@1.12.4 jquery-ui-dist@1.12.1 free-jqgrid@4.15.5 jquery-validation@1.19.5 block-ui@2.70.1 jquery.tipsy@1.0.3 devbridge-autocomplete@1.4.11"
STAMP=$CONTENT/.assets-fetched

if [ -f "$STAMP" ] && [ "$(cat "$STAMP")" = "$PACKAGES" ] && [ -f "$CONTENT/js/jqGrid/jquery.jqGrid.min.js" ]; then
    exit 0
fi

TMP=$(mktemp -d)
trap 'rm -rf "$TMP"' EXIT
cd "$TMP"

# npm pack prints one tarball name a line, in the order asked.
mapfile -t TARBALLS < <(npm pack --silent $PACKAGES)
i=0
for spec in $PACKAGES; do
    name=${spec%@*}
    mkdir -p "pkg/$name"
    tar xzf "${TARBALLS[$i]}" -C "pkg/$name" --strip-components=1
    i=$((i + 1))
done
P=$TMP/pkg

JS=$CONTENT/js
CSS=$CONTENT/CSS
mkdir -p "$JS/jqGrid/i18n" "$JS/jQueryBlockUI" "$CSS/images"

# jQuery and jQuery UI (the layout loads them before every package).
cp "$P/jquery/dist/jquery.min.js" "$JS/jquery.min.js"
cp "$P/jquery-ui-dist/jquery-ui.min.js" "$JS/jquery-ui.min.js"
cp "$P/jquery-ui-dist/jquery-ui.min.css" "$CSS/jquery-ui.css"
cp "$P/jquery-ui-dist/images/"*.png "$CSS/images/"

# JqGrid: the Spanish locale goes where AssetsHelper names grid.locale-sp.
cp "$P/free-jqgrid/css/ui.jqgrid.css" "$CSS/ui.jqgrid.css"
cp "$P/free-jqgrid/js/i18n/grid.locale-es.js" "$JS/jqGrid/i18n/grid.locale-sp.js"
cp "$P/free-jqgrid/js/jquery.jqgrid.min.js" "$JS/jqGrid/jquery.jqGrid.min.js"

# JqAutocomplete
cp "$P/devbridge-autocomplete/dist/jquery.autocomplete.js" "$JS/jquery.autocomplete.js"

# JqBlockUI
cp "$P/block-ui/jquery.blockUI.js" "$JS/jQueryBlockUI/jquery.blockUI.2.33.js"

# JqToolTip
cp "$P/jquery.tipsy/src/jquery.tipsy.js" "$JS/jquery.tipsy.js"
cp "$P/jquery.tipsy/src/jquery.tipsy.css" "$CSS/tipsy.css"

# JqValidate, with its Spanish messages after it.
cat "$P/jquery-validation/dist/jquery.validate.js" "$P/jquery-validation/dist/localization/messages_es.js" > "$JS/jquery.validate.js"

echo "$PACKAGES" > "$STAMP"
echo "fetch-assets: front-end libraries copied under $CONTENT"
