// Stands in for the FIT SDK file test-data-expand-hr-mesgs.js.
