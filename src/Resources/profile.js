// placeholder profile.js
